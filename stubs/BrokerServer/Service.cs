// Stand-in for the broker's servers (SOAP web services DEMO and LIVE, authentication, vendor ping, indices, news and commentary RSS, chart history and the TCP rate stream): the SOAP operations the broker calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace BrokerServer
{
    internal class Service
    {
        private const string Refused = "Invalid user name or password.";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private readonly Market _market;
        private readonly string _dataDir;

        public Service(Market market, string dataDir)
        {
            _market = market;
            _dataDir = dataDir;
        }

        // The content of <OpResult> (elements with the prefix r of the service namespace); an
        // exception becomes a SOAP fault. The DEMO service serves demo accounts, LIVE the others.
        public string Call(string op, Dictionary<string, string> p, bool live)
        {
            var acc = _market.Login(Get(p, "UserID"), Get(p, "PWD"), live);
            if (acc != null && p.ContainsKey("Brand") && p["Brand"] != acc.Brand)
                acc = null;

            switch (op)
            {
                case "GetAccountObject":
                    return acc == null
                               ? Obj("Success", false)
                               : Obj("Success", true, "MaxTradeLots", acc.MaxLots, "TradeLotSize", acc.LotSize, "BaseCCY", acc.BaseCcy);
                case "GetPairSettings":
                    return acc == null ? "" : Text(PairSettings(acc));
                case "GetRatesServerAuth":
                    return acc == null ? "" : _market.NewToken(acc, true);
                case "GetEconomicCalendar":
                    return acc == null ? "" : Text(Calendar());
                case "SaveUserProductSubscriptionSettings":
                    var saved = acc == null ? new Reply(false, Refused, "1001") : _market.SaveSubscriptions(acc, Get(p, "ProductList"));
                    return Obj("Success", saved.Success, "Message", saved.Text, "ErrorNo", saved.ErrorNo);
                case "DealRequestAtBest":
                    var deal = acc == null ? new Reply(false, Refused) : _market.Deal(acc, Get(p, "Pair"), Get(p, "BuySell"), Get(p, "Amount"));
                    return deal.Success ? Obj("Success", true, "Confirmation", deal.Text) : Obj("Success", false, "ErrorDescription", deal.Text);
            }

            Reply reply;
            switch (op)
            {
                case "PlaceSingleOrder":
                case "PlaceOCOOrder":
                case "PlaceIfThenOrder":
                case "PlaceIfThenOCOOrder":
                    reply = acc == null ? new Reply(false, Refused) : _market.PlaceOrder(acc, Get(p, "Pair"), Get(p, "Expiry"), false, Legs(op, p));
                    break;
                case "ModifySingleOrder":
                case "ModifyOCOOrder":
                case "ModifyIfThenOrder":
                case "ModifyIfThenOCOOrder":
                    reply = acc == null ? new Reply(false, Refused) : _market.ModifyOrder(acc, Get(p, "OrderReference"), Get(p, "Expiry"), false, Legs(op, p));
                    break;
                case "PlaceSingleASSPOrder":
                case "PlaceOCOASSPOrder":
                    reply = acc == null ? new Reply(false, Refused) : _market.PlaceOrder(acc, Get(p, "Pair"), "GTC", true, AsspLegs(p));
                    break;
                case "ModifySingleASSPOrder":
                case "ModifyOCOASSPOrder":
                    reply = acc == null ? new Reply(false, Refused) : _market.ModifyOrder(acc, Get(p, "OrderReference"), "GTC", true, AsspLegs(p));
                    break;
                case "CancelOrderByOrderID":
                    reply = acc == null ? new Reply(false, Refused) : _market.CancelOrder(acc, Get(p, "OrderReference"));
                    break;
                default:
                    if (acc == null)
                        throw new Exception(Refused);
                    return Blotter(op, acc);
            }
            return reply.Success ? Obj("Success", true, "OrderConfirmation", reply.Text) : Obj("Success", false, "ErrorDescription", reply.Text);
        }

        private static string Get(Dictionary<string, string> p, string name)
        {
            string value;
            return p.TryGetValue(name, out value) ? value : "";
        }

        // Legs named BuySell, Amount, Rate, OrderBasis with the suffixes "", "1", "2".
        private static List<Leg> Legs(string op, Dictionary<string, string> p)
        {
            var groups = op.Contains("IfThenOCO") ? new[] { 0, 1, 1 } : op.Contains("IfThen") ? new[] { 0, 1 } : op.Contains("OCO") ? new[] { 0, 0 } : new[] { 0 };
            return groups.Select((g, i) =>
            {
                var n = i == 0 ? "" : i.ToString(Inv);
                return new Leg { BuySell = Get(p, "BuySell" + n), Amount = Market.Dec(Get(p, "Amount" + n)), Rate = Market.Dec(Get(p, "Rate" + n)), Basis = Get(p, "OrderBasis" + n), Group = g };
            }).ToList();
        }

        // Single: Rate and OrderBasis; OCO: LimitRate and StopLossRate.
        private static List<Leg> AsspLegs(Dictionary<string, string> p)
        {
            if (p.ContainsKey("LimitRate"))
                return new List<Leg>
                {
                    new Leg { Basis = "T", Rate = Market.Dec(Get(p, "LimitRate")) },
                    new Leg { Basis = "S", Rate = Market.Dec(Get(p, "StopLossRate")) }
                };
            return new List<Leg> { new Leg { Basis = Get(p, "OrderBasis"), Rate = Market.Dec(Get(p, "Rate")) } };
        }

        private string Blotter(string op, Account acc)
        {
            switch (op)
            {
                case "GetPositionBlotterDataSet":
                    return Table(new object[] { "Symbol", typeof(string), "ContractPosition", typeof(decimal), "AverageRate", typeof(decimal),
                                                "StopRate", typeof(decimal), "LimitRate", typeof(decimal), "USDValue", typeof(decimal) },
                                 acc.Positions.Select(kv => new object[]
                                 {
                                     kv.Key, kv.Value.Amount, Math.Round(kv.Value.AverageRate, _market.Pair(kv.Key).Decimals + 1),
                                     AsspRate(acc, kv.Key, "S"), AsspRate(acc, kv.Key, "T"), Math.Round(_market.UsdValue(kv.Key, kv.Value.Amount), 2)
                                 }));

                case "GetMarginBlotterDataSet":
                    var unrealized = _market.FromUsd(acc.BaseCcy, _market.UnrealizedUsd(acc));
                    var balance = acc.Deposit + acc.Realized + unrealized;
                    var open = _market.FromUsd(acc.BaseCcy, _market.Exposure(acc));
                    var available = balance / acc.MarginFactor * 100 - open;
                    return Table(new object[] { "PostedMargin", typeof(decimal), "RealizedProfit", typeof(decimal), "UnrealizedProfit", typeof(decimal),
                                                "MarginFactor", typeof(decimal), "MarginBalance", typeof(decimal), "TotalAvailable", typeof(decimal),
                                                "OpenPosition", typeof(decimal), "MaxDeal", typeof(decimal), "UsdPostedMargin", typeof(decimal),
                                                "UsdRealizedProfit", typeof(decimal) },
                                 new[] { new object[] { acc.Deposit, acc.Realized, R(unrealized), acc.MarginFactor, R(balance), R(available), R(open),
                                                        R(Math.Max(0, available)), R(_market.ToUsd(acc.BaseCcy, acc.Deposit)), R(_market.ToUsd(acc.BaseCcy, acc.Realized)) } });

                case "GetDealBlotterDataSet":
                    // Trade dates in New York time (UTC-5); the broker adds the 5 hours back.
                    return Table(new object[] { "CustomerDealReference", typeof(string), "Symbol", typeof(string), "BuySell", typeof(string),
                                                "ContractValue", typeof(decimal), "Price", typeof(decimal), "TradeDate", typeof(string) },
                                 acc.Deals.Select(d => new object[] { d.Ref, d.Symbol, d.BuySell, d.Amount, d.Price, d.Time.AddHours(-5).ToString("s", Inv) }));

                case "GetOrderBlotterDataSet":
                    return Table(new object[] { "CustomerOrderReference", typeof(string), "Symbol", typeof(string), "BuySell", typeof(string),
                                                "ContractValue", typeof(decimal), "Price", typeof(decimal), "OrderDate", typeof(string),
                                                "ConfirmationNumber", typeof(string), "OrderType", typeof(string), "OrderBasis", typeof(string),
                                                "Expiry", typeof(string), "OrderStatus", typeof(string), "NumericPrice", typeof(decimal),
                                                "ASSP", typeof(bool), "TrailingPoints", typeof(int), "CustomerDealReference", typeof(string) },
                                 // The first leg of an If-Then is reported as a single order: the broker tells an If-Then from an OCO by it.
                                 acc.Orders.SelectMany(o => o.Legs.Select(l => new object[]
                                 {
                                     o.Ref, o.Symbol, l.BuySell, o.Assp ? _market.AsspAmount(acc, o) : l.Amount, l.Rate, o.Date.ToString("s", Inv),
                                     o.Confirmation.ToString(Inv), o.Type == "IFT" && l.Group == 0 ? "SNG" : o.Type, l.Basis, o.Expiry, l.Group == 0 ? "Active" : "Waiting", l.Rate, o.Assp, 0, ""
                                 })));

                case "GetProductSubscriptionRelationshipBlotterDataset":
                    return Table(new object[] { "Symbol", typeof(string), "Description", typeof(string), "Decimals", typeof(int),
                                                "Subscribed", typeof(bool), "CanUnsubscribe", typeof(bool) },
                                 _market.Pairs.Select(x => new object[]
                                 {
                                     x.Symbol, x.Base + " against " + x.Quote, x.Decimals, acc.Subscribed.Contains(x.Symbol), _market.CanUnsubscribe(acc, x.Symbol)
                                 }));
            }
            throw new Exception("Operation " + op + " is not provided by this server.");
        }

        private static decimal R(decimal value)
        {
            return Math.Round(value, 2);
        }

        private static decimal AsspRate(Account acc, string symbol, string basis)
        {
            var leg = acc.Orders.Where(o => o.Assp && o.Symbol == symbol).SelectMany(o => o.Legs).FirstOrDefault(l => l.Basis == basis);
            return leg == null ? 0 : leg.Rate;
        }

        // A DataSet as the web service writes it: <xs:schema> followed by the diffgram.
        private static string Table(object[] columns, IEnumerable<object[]> rows)
        {
            var ds = new DataSet("NewDataSet");
            var table = ds.Tables.Add("Table");
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            foreach (var row in rows)
                table.Rows.Add(row);
            ds.AcceptChanges();

            var schema = new StringBuilder();
            var diffgram = new StringBuilder();
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
            using (var w = XmlWriter.Create(schema, settings))
                ds.WriteXmlSchema(w);
            using (var w = XmlWriter.Create(diffgram, settings))
                ds.WriteXml(w, XmlWriteMode.DiffGram);
            return schema.Append(diffgram).ToString();
        }

        private static string Obj(params object[] members)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < members.Length; i += 2)
            {
                var v = members[i + 1];
                sb.AppendFormat("<r:{0}>{1}</r:{0}>", members[i],
                                v is bool ? ((bool)v ? "true" : "false") : Text(Convert.ToString(v, Inv)));
            }
            return sb.ToString();
        }

        private static string Text(string value)
        {
            return SecurityElement.Escape(value);
        }

        // Every pair, with the account's lot size and maximum lots; integers only.
        private string PairSettings(Account acc)
        {
            return new XElement("PairSettingsList", _market.Pairs.Select(x => new XElement("PairSettings",
                new XElement("cCCYPair", x.Symbol),
                new XElement("deTradeSize", acc.LotSize),
                new XElement("deOrderSize", acc.LotSize),
                new XElement("deDefaultTradeLots", 1),
                new XElement("deDefaultOrderLots", 1),
                new XElement("deMaxTradeLots", acc.MaxLots),
                new XElement("deCancelOrderPips", Market.CancelOrderPips),
                new XElement("deMaxOrderPips", Market.MaxOrderPips),
                new XElement("deMaxOrderLots", acc.MaxLots),
                new XElement("dePipDifference", Market.PipDifference)))).ToString(SaveOptions.DisableFormatting);
        }

        // data/calendar.xml: <event day="days from today" time country indicator period previous forecast />.
        private string Calendar()
        {
            var today = DateTime.Today;
            return new XElement("EconomicCalendarList", XDocument.Load(Path.Combine(_dataDir, "calendar.xml")).Root.Elements("event").Select(e => new XElement("EconomicCalendar",
                new XElement("Date", today.AddDays((int)e.Attribute("day")).ToString("yyyy-MM-dd", Inv)),
                new XElement("Time", (string)e.Attribute("time")),
                new XElement("Country", (string)e.Attribute("country")),
                new XElement("Indicator", (string)e.Attribute("indicator")),
                new XElement("Period", (string)e.Attribute("period")),
                new XElement("Previous", (string)e.Attribute("previous")),
                new XElement("Forecast", (string)e.Attribute("forecast"))))).ToString(SaveOptions.DisableFormatting);
        }
    }
}
