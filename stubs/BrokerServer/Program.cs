// Stand-in for the broker's servers (SOAP web services DEMO and LIVE, authentication, vendor ping, indices, news and commentary RSS, chart history and the TCP rate stream), on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using AddInFramework.Utils;

namespace BrokerServer
{
    // BrokerServer.exe [httpPort=8731] [ratePort=3020] [dataDir=data beside the exe]
    // HTTP paths: /demo/Service.asmx, /live/Service.asmx (SOAP), /demo|live/AuthenticateCredentials,
    // /fx/mt1fx.aspx (vendor ping), /indices.xml, /news/rss.xml, /commentary/rss.xml, /chart/GetChartBlotter|GetLatestChartData.
    public static class Program
    {
        private const string Ns = "https://api.galtero.com/webservices2.3";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private static Market _market;
        private static Service _service;
        private static string _dataDir;
        private static int _httpPort;
        private static Timer _timer;
        private static readonly List<RateClient> Clients = new List<RateClient>();

        private static void Main(string[] args)
        {
            var httpPort = args.Length > 0 ? int.Parse(args[0], Inv) : 8731;
            var ratePort = args.Length > 1 ? int.Parse(args[1], Inv) : 3020;
            var dataDir = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

            Start(httpPort, ratePort, dataDir);
            Console.WriteLine("BrokerServer listening on http://127.0.0.1:{0}/ and rate stream 127.0.0.1:{1} (data {2})", httpPort, ratePort, dataDir);
            Thread.Sleep(Timeout.Infinite);
        }

        // Starts both listeners on background threads and returns; tests run the server in-process.
        public static void Start(int httpPort, int ratePort, string dataDir)
        {
            _httpPort = httpPort;
            _dataDir = dataDir;

            _market = new Market(_dataDir);
            _service = new Service(_market, _dataDir);
            _market.Notice += (acc, line) =>
            {
                foreach (var c in Clients.Where(c => c.Account == acc).ToList())
                    c.Send(line + "\n");
            };

            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + _httpPort + "/");
            http.Start();

            var rates = new TcpListener(IPAddress.Loopback, ratePort);
            rates.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var tcp = rates.AcceptTcpClient();
                    new Thread(() => ServeRateClient(tcp)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();

            _timer = new Timer(_ => Tick(), null, 500, 500);

            new Thread(() =>
            {
                while (true)
                {
                    var ctx = http.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => ServeHttp(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        #region Rate stream

        private class RateClient
        {
            public Account Account;
            public TcpClient Tcp;
            public StreamWriter Writer;
            public readonly HashSet<string> Keys = new HashSet<string>();

            public void Send(string text)
            {
                try
                {
                    lock (this)
                    {
                        Writer.Write(text);
                        Writer.Flush();
                    }
                }
                catch (Exception)
                {
                    Tcp.Close();
                }
            }
        }

        // AUTH <token>; then SYMBOL lines for the subscribed pairs and READY; RATE, DEAL, ORDER
        // and SUBSCRIPTION lines follow. A wrong token closes the socket.
        private static void ServeRateClient(TcpClient tcp)
        {
            RateClient client = null;
            try
            {
                var stream = tcp.GetStream();
                var reader = new StreamReader(stream, Encoding.UTF8);
                tcp.SendTimeout = 5000;
                tcp.ReceiveTimeout = 10000;
                var line = reader.ReadLine();
                tcp.ReceiveTimeout = 0;

                lock (_market.Sync)
                {
                    var acc = line != null && line.StartsWith("AUTH ") ? _market.TokenAccount(line.Substring(5).Trim(), true) : null;
                    if (acc == null)
                        return;

                    client = new RateClient { Account = acc, Tcp = tcp, Writer = new StreamWriter(stream, new UTF8Encoding(false)) };
                    var sb = new StringBuilder();
                    foreach (var p in _market.SubscribedPairs(acc))
                    {
                        client.Keys.Add(p.Key);
                        sb.AppendFormat(Inv, "SYMBOL {0} {1} {2} {3} {4} {5} {6}\n", p.Key, p.Symbol, p.Decimals,
                                        p.Format(p.Bid), p.Format(p.Ask), p.Format(p.High), p.Format(p.Low));
                    }
                    sb.Append("READY\n");
                    Clients.Add(client);
                    client.Send(sb.ToString());
                }

                while (reader.ReadLine() != null)
                {
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                lock (_market.Sync)
                    Clients.Remove(client);
                tcp.Close();
            }
        }

        private static void Tick()
        {
            lock (_market.Sync)
            {
                var changed = _market.Step();
                foreach (var c in Clients.ToList())
                {
                    var sb = new StringBuilder();
                    foreach (var p in changed.Where(p => c.Keys.Contains(p.Key)))
                        sb.AppendFormat(Inv, "RATE {0} {1} {2}\n", p.Key, p.Format(p.Bid), p.Format(p.Ask));
                    if (sb.Length > 0)
                        c.Send(sb.ToString());
                }
            }
        }

        #endregion

        #region HTTP

        private static void ServeHttp(HttpListenerContext ctx)
        {
            var rq = ctx.Request;
            var path = rq.Url.AbsolutePath.ToLowerInvariant();
            var live = path.StartsWith("/live/");
            var status = 200;
            var type = "text/xml; charset=utf-8";
            string reply;
            try
            {
                string body;
                using (var r = new StreamReader(rq.InputStream, Encoding.UTF8))
                    body = r.ReadToEnd();

                lock (_market.Sync)
                {
                    if (path.EndsWith("/service.asmx") && rq.HttpMethod == "POST")
                        reply = Soap(body, live, ref status);
                    else if (path.EndsWith("/authenticatecredentials") && rq.HttpMethod == "POST")
                        reply = Authenticate(Form(body), live);
                    else if (path == "/fx/mt1fx.aspx" && rq.HttpMethod == "POST")
                    {
                        reply = VendorPing(Form(body));
                        type = "text/plain; charset=utf-8";
                    }
                    else if (path == "/indices.xml")
                        reply = Indices();
                    else if (path == "/news/rss.xml")
                        reply = Rss("news.xml", "Forex news");
                    else if (path == "/commentary/rss.xml")
                        reply = Rss("commentaries.xml", "FX market reports");
                    else if (path == "/chart/getchartblotter" || path == "/chart/getlatestchartdata")
                        reply = Chart(rq.QueryString, path.EndsWith("latestchartdata"));
                    else
                    {
                        status = 404;
                        reply = "Not found";
                        type = "text/plain";
                    }
                }
            }
            catch (Exception ex)
            {
                status = 500;
                reply = ex.Message;
                type = "text/plain";
            }

            try
            {
                var bytes = Encoding.UTF8.GetBytes(reply);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        // SOAP 1.1 document/literal wrapped: <Op xmlns="..."><Param>..</Param></Op> in, <OpResponse><OpResult> out.
        private static string Soap(string body, bool live, ref int status)
        {
            const string head = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs +
                                "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>";
            const string tail = "</soap:Body></soap:Envelope>";

            var doc = new XmlDocument();
            doc.LoadXml(body);
            // The operation is chosen from the first element in the SOAP body by its local name
            // alone, and neither the SOAPAction header nor the element's namespace is checked; an
            // ASP.NET .asmx service routes on the SOAPAction header by default.
            var op = doc.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
            var p = op.ChildNodes.OfType<XmlElement>().ToDictionary(e => e.LocalName, e => e.InnerText, StringComparer.OrdinalIgnoreCase);
            try
            {
                var result = _service.Call(op.LocalName, p, live);
                return string.Format("{0}<r:{1}Response xmlns:r=\"{2}\"><r:{1}Result>{3}</r:{1}Result></r:{1}Response>{4}", head, op.LocalName, Ns, result, tail);
            }
            catch (Exception ex)
            {
                status = 500;
                return head + "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>" + tail;
            }
        }

        private static Dictionary<string, string> Form(string body)
        {
            var form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in body.Split('&').Where(s => s.Length > 0))
            {
                var i = part.IndexOf('=');
                var name = i < 0 ? part : part.Substring(0, i);
                form[Uri.UnescapeDataString(name)] = i < 0 ? "" : Uri.UnescapeDataString(part.Substring(i + 1).Replace('+', ' '));
            }
            return form;
        }

        private static string Get(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : "";
        }

        private static string Authenticate(Dictionary<string, string> form, bool live)
        {
            var acc = _market.Login(Get(form, "userId"), Get(form, "password"), live);
            if (acc == null)
                return "<AuthResult><Success>false</Success></AuthResult>";
            return "<AuthResult><Success>true</Success><Token>" + _market.NewToken(acc, false) +
                   "</Token><ChartingService>http://127.0.0.1:" + _httpPort + "/chart</ChartingService></AuthResult>";
        }

        // data = SmallCipher("version\tu\tguid\tlogin\taccountType"). Always "not registered"; the current
        // version and the vendor's message come from data/vendor.xml where it is there.
        private static string VendorPing(Dictionary<string, string> form)
        {
            var version = "";
            try
            {
                version = SmallCipher.decode(Get(form, "data")).Split('\t')[0];
            }
            catch (Exception)
            {
            }
            var current = version;
            var message = "";
            var file = Path.Combine(_dataDir, "vendor.xml");
            if (File.Exists(file))
            {
                var vendor = XDocument.Load(file).Root;
                current = (string)vendor.Attribute("currentVersion");
                message = (string)vendor.Element("message");
            }
            Version sent, now;
            var canUpdate = Version.TryParse(version, out sent) && Version.TryParse(current, out now) && now > sent;
            return SmallCipher.encode(new XElement("appdata",
                new XElement("success", 0),
                new XElement("errordescription", "This copy is not registered."),
                new XElement("currentversion", current),
                new XElement("canupdate", canUpdate ? 1 : 0),
                new XElement("vendormessage", message)).ToString(SaveOptions.DisableFormatting));
        }

        private static string Indices()
        {
            var now = DateTime.Now;
            return new XElement("INDICES", _market.Indices.Select(i => new XElement("INDEX",
                new XElement("SYMBOL", i.Symbol),
                new XElement("NAME", i.Name),
                new XElement("OPEN", i.Open),
                new XElement("HIGH", i.High),
                new XElement("LOW", i.Low),
                new XElement("PREVIOUSCLOSE", i.PreviousClose),
                new XElement("LAST", i.Last),
                new XElement("DATE", now.ToString("yyyyMMdd", Inv)),
                new XElement("TIME", now.ToString("HH:mm:ss", Inv))))).ToString(SaveOptions.DisableFormatting);
        }

        // data/<file>: <item age="minutes ago"> with title, description, category, publisher,
        // publisherTitle, publisherEmail; empty elements are left out.
        private static string Rss(string file, string title)
        {
            var now = DateTime.Now;
            var channel = new XElement("channel",
                new XElement("title", title),
                new XElement("link", "http://127.0.0.1:" + _httpPort + "/"),
                new XElement("description", title));
            foreach (var item in XDocument.Load(Path.Combine(_dataDir, file)).Root.Elements("item"))
                channel.Add(new XElement("item",
                    item.Elements().Where(e => e.Value.Trim().Length > 0),
                    new XElement("pubDate", now.AddMinutes(-(int)item.Attribute("age")).ToString("s", Inv))));
            return new XElement("rss", new XAttribute("version", "2.0"), channel).ToString(SaveOptions.DisableFormatting);
        }

        // Bars "date\open\high\low\close" (UTC, MM/dd/yyyy HH:mm:ss) joined by '$', newest first.
        private static string Chart(NameValueCollection q, bool latest)
        {
            var acc = _market.TokenAccount(WebUtility.HtmlDecode(q["Token"]), false);
            var pair = _market.Pair(WebUtility.HtmlDecode(q["Product"] ?? ""));
            DateTime after;
            var bars = acc == null || pair == null ? null
                       : !latest ? _market.Chart(pair, q["TimeInterval"], null)
                       : DateTime.TryParse(WebUtility.HtmlDecode(q["Datetime"] ?? ""), Inv, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out after)
                           ? _market.Chart(pair, q["TimeInterval"], after) : null;
            if (bars == null)
                return "<ChartData><Success>false</Success></ChartData>";

            var data = string.Join("$", bars.AsEnumerable().Reverse().Select(b => string.Join("\\",
                b.Time.ToString("MM/dd/yyyy HH:mm:ss", Inv), pair.Format(b.Open), pair.Format(b.High), pair.Format(b.Low), pair.Format(b.Close))));
            return "<ChartData><Success>true</Success><Data>" + data + "</Data></ChartData>";
        }

        #endregion
    }
}
