/*
 * Tests the SoltaTec helpers: a text cipher that maps to printable ASCII, URL and form query
 * encoding, and a line-based TCP rate feed client. The rate tests stand up a loopback listener on
 * a free port and run a fake server on a background task. That server reads the AUTH line before
 * it writes scripted SYMBOL, READY, RATE and DEAL lines. The RateService under test must therefore
 * send its auth line first and block until READY arrives.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AddInFramework.Utils;
using SoltaTec;
using SoltaTec.Common;
using Xunit;

namespace Backend.Tests
{
    public class SoltaTecUtilsTests
    {
        private const string Token = "0123456789abcdef0123456789ABCDEF";

        [Fact]
        public void SmallCipherRoundTripsNonAsciiTextThroughPlainAscii()
        {
            var text = "1.0.90820\tu\tgüser€\t0";
            var encoded = SmallCipher.encode(text);

            // Every encoded character must be printable ASCII above space, so tabs and the
            // non-ASCII letters in the input may not pass through unchanged.
            Assert.True(encoded.All(c => c > ' ' && c < 127));
            Assert.NotEqual(text, encoded);
            Assert.Equal(text, SmallCipher.decode(encoded));
        }

        [Fact]
        public void QueryParametersEscapeValuesForUrlAndFormBody()
        {
            var qp = new QueryParameters();
            qp.AddParam("Product", "EUR/USD");
            qp.AddParam("data", "a b&c=é");

            // The expected string shows the escaping rules: slash becomes %2F, space becomes %20
            // rather than plus, and reserved ampersand and equals are escaped. The é is written as
            // its UTF-8 bytes C3 A9.
            Assert.Equal("Product=EUR%2FUSD&data=a%20b%26c%3D%C3%A9", qp.ToString());
            // The form body bytes must equal the ASCII bytes of the URL form.
            Assert.Equal(Encoding.ASCII.GetBytes(qp.ToString()), qp.GetBytes());
        }

        [Fact]
        public async Task RateServiceLoadsPairsStreamsTicksAndEventsAndReportsADroppedSocket()
        {
            var listener = Listen();
            string auth = null;
            var peer = Serve(listener, l => auth = l, "SYMBOL 7 EUR/USD 4 1.1010 1.1012 1.1100 1.1000", "SYMBOL 9 USD/JPY 2 94.10 94.13 95.00 93.50", "READY");
            // USD/JPY has no InstrumentSettings entry, so its expected LotSize of 100000 comes
            // from the broker default. EUR/USD expects 10000 from TradeSize.
            var broker = new Broker(null) { _lotSize = 100000, _maxLotCount = 50 };
            broker._instrumentSettings["EUR/USD"] = new InstrumentSettings { TradeSize = 10000, MaxTradeLots = 20 };
            var rates = new RateService(broker);
            var ticked = new ManualResetEventSlim();
            var dealt = new ManualResetEventSlim();
            var lost = new ManualResetEventSlim();
            // The handler throws on purpose. The test still expects ConnectionLost afterwards, so
            // a faulting Deal handler must not stop the reader silently.
            rates.Deal += () => { dealt.Set(); throw new InvalidOperationException("handler fault"); };
            // Stopping inside the handler lets the second Start below reuse the same RateService.
            rates.ConnectionLost += ex => { lost.Set(); rates.Stop(); };

            rates.Start("127.0.0.1", Port(listener), Token, 5000);
            var client = await peer;

            Assert.Equal("AUTH " + Token, auth);
            Assert.Equal("7", rates.InstrumentsKeys["EUR/USD"]);
            Assert.Null(rates.GetInstrumentByName("GBP/USD"));
            var eur = rates.GetInstrumentByName("EUR/USD");
            Assert.Equal(10000m, eur.Point);
            Assert.Equal(10000m, eur.LotSize);
            Assert.Equal(100000m, rates.GetInstrumentByName("USD/JPY").LotSize);

            eur.PriceChanged += i => ticked.Set();
            Send(client, "RATE 7 1.1020 1.1022", "DEAL");
            Assert.True(ticked.Wait(5000));
            Assert.Equal(1.1022m, eur.Ask);
            Assert.Equal(1.1020m, eur.Bid);
            Assert.True(dealt.Wait(5000));

            client.Close();
            Assert.True(lost.Wait(5000));

            peer = Serve(listener, l => { }, "READY");
            rates.Start("127.0.0.1", Port(listener), Token, 5000);
            // The second server sends only READY, so the pairs loaded by the first connection must
            // be cleared on restart.
            Assert.Empty(rates.InstrumentsKeys);
            rates.Stop();
            listener.Stop();
        }

        [Fact]
        public void RateServiceStartThrowsWhenTheServerClosesBeforeReady()
        {
            var listener = Listen();
            var peer = Serve(listener, l => { }, "SYMBOL 7 EUR/USD 4 1.1010 1.1012 1.1100 1.1000");
            // The server sends a symbol and then closes without READY, so Start has to fail with
            // IOException instead of waiting.
            peer.ContinueWith(t => t.Result.Close());

            Assert.Throws<IOException>(() => new RateService(new Broker(null)).Start("127.0.0.1", Port(listener), Token, 5000));
            listener.Stop();
        }

        private static TcpListener Listen()
        {
            // Port 0 lets the operating system pick a free port, which Port reads back.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            return listener;
        }

        private static int Port(TcpListener listener)
        {
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        // A rate server peer: reads the AUTH line, then writes the given lines.
        private static Task<TcpClient> Serve(TcpListener listener, Action<string> onAuth, params string[] lines)
        {
            return Task.Run(() =>
            {
                var client = listener.AcceptTcpClient();
                onAuth(new StreamReader(client.GetStream()).ReadLine());
                Send(client, lines);
                return client;
            });
        }

        private static void Send(TcpClient client, params string[] lines)
        {
            // Each line is newline-terminated and all of them go out in one write.
            var bytes = Encoding.ASCII.GetBytes(string.Concat(lines.Select(l => l + "\n")));
            client.GetStream().Write(bytes, 0, bytes.Length);
        }
    }
}
