// Stand-in for the broker's servers (SOAP web services DEMO and LIVE, authentication, vendor ping, indices, news and commentary RSS, chart history and the TCP rate stream): the trading state behind them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace BrokerServer
{
    internal class Account
    {
        public string Login, Password, Type, BaseCcy;
        public int LotSize, MaxLots;
        public decimal MarginFactor, Deposit, Realized;
        public List<string> Subscribed;
        public readonly Dictionary<string, Position> Positions = new Dictionary<string, Position>();
        public readonly List<Deal> Deals = new List<Deal>();
        public readonly List<PendingOrder> Orders = new List<PendingOrder>();

        public bool Live { get { return Type != "Demo"; } }

        // Brand codes the broker sends: COPK demo, FRXC live US, GCUK live UK.
        public string Brand { get { return Type == "LiveUs" ? "FRXC" : Type == "LiveUk" ? "GCUK" : "COPK"; } }
    }

    internal class Pair
    {
        public string Symbol;
        public int Decimals;
        public decimal Bid, Ask, High, Low;
        public readonly List<Bar> Bars = new List<Bar>();

        public string Key { get { return Symbol.Replace("/", ""); } }
        public string Base { get { return Symbol.Substring(0, 3); } }
        public string Quote { get { return Symbol.Substring(4); } }
        public decimal Point { get { return 1m / (decimal)Math.Pow(10, Decimals); } }
        public decimal Mid { get { return (Bid + Ask) / 2; } }

        public string Format(decimal value)
        {
            return Math.Round(value, Decimals).ToString("F" + Decimals, CultureInfo.InvariantCulture);
        }
    }

    internal class Bar
    {
        public DateTime Time;
        public decimal Open, High, Low, Close;
    }

    internal class Position
    {
        public decimal Amount, AverageRate;
    }

    internal class Deal
    {
        public string Ref, Symbol, BuySell;
        public decimal Amount, Price;
        public DateTime Time;
    }

    internal class Leg
    {
        public string BuySell, Basis;
        public decimal Amount, Rate;
        // Legs of group 0 are working; a fill of one of them cancels the others of group 0 and
        // moves the next group up (If-Then: 0,1; If-Then-OCO: 0,1,1).
        public int Group;
    }

    internal class PendingOrder
    {
        public string Ref, Symbol, Expiry;
        public int Confirmation;
        public bool Assp;
        public DateTime Date;
        public List<Leg> Legs;

        public string Shape { get { return string.Concat(Legs.Select(l => l.Group)); } }

        public string Type
        {
            get
            {
                switch (Shape)
                {
                    case "0": return "SNG";
                    case "00": return "OCO";
                    case "01": return "IFT";
                    default: return "IFO";
                }
            }
        }
    }

    internal class Reply
    {
        public readonly bool Success;
        public readonly string Text, ErrorNo;

        public Reply(bool success, string text, string errorNo = "0")
        {
            Success = success;
            Text = text;
            ErrorNo = errorNo;
        }
    }

    internal class Index
    {
        public string Symbol, Name;
        public decimal Open, High, Low, PreviousClose, Last;
    }

    internal class Market
    {
        public const int PipDifference = 3;
        public const int MaxOrderPips = 1000;
        public const int CancelOrderPips = 5;
        private const int HistoryMinutes = 10 * 1440;
        private const int ChartBars = 300;

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public readonly object Sync = new object();
        public readonly List<Account> Accounts;
        public readonly List<Pair> Pairs;
        public readonly List<Index> Indices;

        private readonly Dictionary<string, Account> _rateTokens = new Dictionary<string, Account>();
        private readonly Dictionary<string, Account> _chartTokens = new Dictionary<string, Account>();
        private readonly Random _random = new Random();
        private int _next = 1000;

        // A line for the rate stream clients of the account: DEAL, ORDER or SUBSCRIPTION.
        public event Action<Account, string> Notice;

        public Market(string dataDir)
        {
            Accounts = XDocument.Load(Path.Combine(dataDir, "accounts.xml")).Root.Elements("account").Select(e => new Account
            {
                Login = (string)e.Attribute("login"),
                Password = (string)e.Attribute("password"),
                Type = (string)e.Attribute("type"),
                BaseCcy = (string)e.Attribute("baseCurrency"),
                LotSize = (int)e.Attribute("lotSize"),
                MaxLots = (int)e.Attribute("maxLots"),
                MarginFactor = (decimal)e.Attribute("margin"),
                Deposit = (decimal)e.Attribute("deposit"),
                Subscribed = ((string)e.Attribute("subscriptions")).Split(',').ToList()
            }).ToList();

            Pairs = XDocument.Load(Path.Combine(dataDir, "pairs.xml")).Root.Elements("pair").Select(e => new Pair
            {
                Symbol = (string)e.Attribute("symbol"),
                Decimals = (int)e.Attribute("decimals"),
                Bid = (decimal)e.Attribute("bid"),
                Ask = (decimal)e.Attribute("ask")
            }).ToList();

            Indices = XDocument.Load(Path.Combine(dataDir, "indices.xml")).Root.Elements("index").Select(e => new Index
            {
                Symbol = (string)e.Attribute("symbol"),
                Name = (string)e.Attribute("name"),
                PreviousClose = (decimal)e.Attribute("previousClose"),
                Open = (decimal)e.Attribute("open")
            }).ToList();

            foreach (var i in Indices)
                i.High = i.Low = i.Last = i.Open;

            foreach (var p in Pairs)
                SeedHistory(p);
        }

        #region Prices and history

        // One-minute bid bars of the last days, walked backwards from the opening bid, so charts
        // have history from the start; the day's high and low come from today's bars.
        private void SeedHistory(Pair p)
        {
            var now = Floor(DateTime.UtcNow, 1);
            var bars = new Bar[HistoryMinutes];
            var price = p.Bid;
            for (int i = HistoryMinutes - 1; i >= 0; i--)
            {
                var open = price + _random.Next(-6, 7) * p.Point;
                bars[i] = new Bar
                {
                    Time = now.AddMinutes(i - HistoryMinutes + 1),
                    Open = open,
                    Close = price,
                    High = Math.Max(open, price) + _random.Next(0, 4) * p.Point,
                    Low = Math.Min(open, price) - _random.Next(0, 4) * p.Point
                };
                price = open;
            }
            bars[HistoryMinutes - 1].High = Math.Max(bars[HistoryMinutes - 1].High, p.Bid);
            bars[HistoryMinutes - 1].Low = Math.Min(bars[HistoryMinutes - 1].Low, p.Bid);
            p.Bars.AddRange(bars);

            var today = p.Bars.Where(b => b.Time >= now.Date).ToList();
            p.High = today.Max(b => b.High) + (p.Ask - p.Bid);
            p.Low = today.Min(b => b.Low);
        }

        private static DateTime Floor(DateTime t, int minutes)
        {
            var size = TimeSpan.FromMinutes(minutes).Ticks;
            return new DateTime(t.Ticks - t.Ticks % size, DateTimeKind.Utc);
        }

        // One step of the random walk (every 500 ms): pairs and indices move, pending orders that
        // the new prices reach are filled. Returns the pairs whose price changed.
        public List<Pair> Step()
        {
            var changed = new List<Pair>();
            var minute = Floor(DateTime.UtcNow, 1);

            foreach (var p in Pairs)
            {
                var move = _random.Next(-2, 3) * p.Point;
                if (move == 0 || _random.Next(2) == 0)
                    continue;

                p.Bid += move;
                p.Ask += move;
                p.High = Math.Max(p.High, p.Ask);
                p.Low = Math.Min(p.Low, p.Bid);

                var last = p.Bars[p.Bars.Count - 1];
                if (last.Time == minute)
                {
                    last.High = Math.Max(last.High, p.Bid);
                    last.Low = Math.Min(last.Low, p.Bid);
                    last.Close = p.Bid;
                }
                else
                {
                    p.Bars.Add(new Bar { Time = minute, Open = p.Bid, High = p.Bid, Low = p.Bid, Close = p.Bid });
                    if (p.Bars.Count > HistoryMinutes)
                        p.Bars.RemoveAt(0);
                }

                changed.Add(p);
            }

            foreach (var i in Indices)
            {
                i.Last = Math.Round(i.Last * (1 + _random.Next(-2, 3) * 0.0002m), 2);
                i.High = Math.Max(i.High, i.Last);
                i.Low = Math.Min(i.Low, i.Last);
            }

            FillOrders();
            return changed;
        }

        // Bars of the interval built from the one-minute history, oldest first: the last
        // ChartBars, or those from the bar that holds 'after' on.
        public List<Bar> Chart(Pair p, string interval, DateTime? after)
        {
            Func<DateTime, DateTime> bucket;
            switch (interval)
            {
                case "ONE_MINUTE": bucket = t => t; break;
                case "FIVE_MINUTE": bucket = t => Floor(t, 5); break;
                case "FIFTEEN_MINUTE": bucket = t => Floor(t, 15); break;
                case "THIRTY_MINUTE": bucket = t => Floor(t, 30); break;
                case "ONE_HOUR": bucket = t => Floor(t, 60); break;
                case "DAILY": bucket = t => t.Date; break;
                case "WEEKLY": bucket = t => t.Date.AddDays(-(((int)t.DayOfWeek + 6) % 7)); break;
                case "MONTHLY": bucket = t => new DateTime(t.Year, t.Month, 1, 0, 0, 0, DateTimeKind.Utc); break;
                default: return null;
            }

            var bars = new List<Bar>();
            foreach (var b in p.Bars)
            {
                var time = bucket(b.Time);
                var last = bars.Count > 0 ? bars[bars.Count - 1] : null;
                if (last != null && last.Time == time)
                {
                    last.High = Math.Max(last.High, b.High);
                    last.Low = Math.Min(last.Low, b.Low);
                    last.Close = b.Close;
                }
                else
                    bars.Add(new Bar { Time = time, Open = b.Open, High = b.High, Low = b.Low, Close = b.Close });
            }

            return after.HasValue
                       ? bars.Where(b => b.Time >= bucket(after.Value)).ToList()
                       : bars.Skip(Math.Max(0, bars.Count - ChartBars)).ToList();
        }

        #endregion

        #region Accounts, tokens, subscriptions

        public Account Login(string login, string password, bool live)
        {
            return Accounts.FirstOrDefault(a => string.Equals(a.Login, login, StringComparison.OrdinalIgnoreCase)
                                                && a.Password == password && a.Live == live);
        }

        public Pair Pair(string symbol)
        {
            return Pairs.FirstOrDefault(p => p.Symbol == symbol);
        }

        public List<Pair> SubscribedPairs(Account acc)
        {
            return Pairs.Where(p => acc.Subscribed.Contains(p.Symbol)).ToList();
        }

        // Rate stream tokens and chart tokens: 32 characters, valid while the server runs.
        public string NewToken(Account acc, bool rates)
        {
            var token = Guid.NewGuid().ToString("N");
            (rates ? _rateTokens : _chartTokens)[token] = acc;
            return token;
        }

        public Account TokenAccount(string token, bool rates)
        {
            Account acc;
            return (rates ? _rateTokens : _chartTokens).TryGetValue(token ?? "", out acc) ? acc : null;
        }

        // The pair that turns a currency into USD (EUR/USD for EUR, USD/JPY for JPY), or null.
        private string ConversionPair(string ccy)
        {
            if (ccy == "USD")
                return null;
            var p = Pairs.FirstOrDefault(x => x.Symbol == ccy + "/USD" || x.Symbol == "USD/" + ccy);
            return p == null ? null : p.Symbol;
        }

        // A subscription must hold the pairs that value its P/L in USD and the account's currency.
        private List<string> Required(Account acc, IEnumerable<string> list)
        {
            return list.Select(s => ConversionPair(s.Substring(4)))
                       .Concat(new[] { ConversionPair(acc.BaseCcy) })
                       .Where(s => s != null).Distinct().ToList();
        }

        private bool InUse(Account acc, string symbol)
        {
            return acc.Positions.ContainsKey(symbol) || acc.Orders.Any(o => o.Symbol == symbol);
        }

        public bool CanUnsubscribe(Account acc, string symbol)
        {
            return !Required(acc, acc.Subscribed.Where(s => s != symbol)).Contains(symbol) && !InUse(acc, symbol);
        }

        // Error 2029: the list lacks required pairs; the message names them, comma-separated.
        public Reply SaveSubscriptions(Account acc, string productList)
        {
            var wanted = (productList ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Distinct().ToList();
            if (wanted.Count == 0)
                return new Reply(false, "The product list is empty.", "2001");

            var unknown = wanted.FirstOrDefault(s => Pair(s) == null);
            if (unknown != null)
                return new Reply(false, "Unknown product " + unknown + ".", "2002");

            var missing = Required(acc, wanted).Where(s => !wanted.Contains(s)).ToList();
            if (missing.Count > 0)
                return new Reply(false, string.Join(",", missing), "2029");

            var busy = acc.Subscribed.FirstOrDefault(s => !wanted.Contains(s) && InUse(acc, s));
            if (busy != null)
                return new Reply(false, "An open position or order keeps " + busy + " subscribed.", "2003");

            var list = Pairs.Select(p => p.Symbol).Where(wanted.Contains).ToList();
            if (!list.SequenceEqual(acc.Subscribed))
            {
                acc.Subscribed = list;
                Notify(acc, "SUBSCRIPTION");
            }
            return new Reply(true, "Subscription saved: " + string.Join(",", list) + ".");
        }

        private Pair SubscribedPair(Account acc, string symbol)
        {
            return acc.Subscribed.Contains(symbol) ? Pair(symbol) : null;
        }

        private void Notify(Account acc, string line)
        {
            if (Notice != null)
                Notice(acc, line);
        }

        #endregion

        #region Money

        public decimal ToUsd(string ccy, decimal amount)
        {
            if (ccy == "USD")
                return amount;
            var p = Pair(ccy + "/USD");
            if (p != null)
                return amount * p.Mid;
            p = Pair("USD/" + ccy);
            return p != null ? amount / p.Mid : amount;
        }

        public decimal FromUsd(string ccy, decimal amount)
        {
            if (ccy == "USD")
                return amount;
            var p = Pair(ccy + "/USD");
            if (p != null)
                return amount / p.Mid;
            p = Pair("USD/" + ccy);
            return p != null ? amount * p.Mid : amount;
        }

        // Value of the position in USD (its base currency amount converted).
        public decimal UsdValue(string symbol, decimal amount)
        {
            return ToUsd(symbol.Substring(0, 3), Math.Abs(amount));
        }

        public decimal Exposure(Account acc)
        {
            return acc.Positions.Sum(kv => UsdValue(kv.Key, kv.Value.Amount));
        }

        // Long positions are valued at the bid, short ones at the ask.
        public decimal UnrealizedUsd(Account acc)
        {
            return acc.Positions.Sum(kv =>
            {
                var p = Pair(kv.Key);
                var a = kv.Value.Amount;
                return ToUsd(p.Quote, a > 0 ? (p.Bid - kv.Value.AverageRate) * a : (kv.Value.AverageRate - p.Ask) * -a);
            });
        }

        public decimal EquityUsd(Account acc)
        {
            return ToUsd(acc.BaseCcy, acc.Deposit + acc.Realized) + UnrealizedUsd(acc);
        }

        #endregion

        #region Deals

        public Reply Deal(Account acc, string symbol, string buySell, string amountText)
        {
            var pair = SubscribedPair(acc, symbol);
            if (pair == null)
                return new Reply(false, "Pair " + symbol + " is not subscribed.");
            if (buySell != "B" && buySell != "S")
                return new Reply(false, "Invalid buy/sell code " + buySell + ".");

            var amount = Dec(amountText);
            var error = CheckAmount(acc, amount);
            return error != null ? new Reply(false, error) : Execute(acc, pair, buySell, amount, true);
        }

        public static decimal Dec(string text)
        {
            decimal d;
            return decimal.TryParse(text, NumberStyles.Number, Inv, out d) ? d : -1;
        }

        private static string CheckAmount(Account acc, decimal amount)
        {
            var max = acc.MaxLots * acc.LotSize;
            return amount <= 0 || amount != decimal.Truncate(amount) || amount > max
                       ? "The amount must be a whole number of units from 1 to " + max + "."
                       : null;
        }

        // Buys at the ask, sells at the bid; nets into the position (average rate when it grows,
        // realized P/L in the account's currency when it shrinks) and into the deal blotter.
        private Reply Execute(Account acc, Pair pair, string buySell, decimal amount, bool checkMargin)
        {
            var price = buySell == "B" ? pair.Ask : pair.Bid;
            var q = buySell == "B" ? amount : -amount;

            Position pos;
            if (!acc.Positions.TryGetValue(pair.Symbol, out pos))
                pos = new Position();
            var old = pos.Amount;

            if (checkMargin && Math.Abs(old + q) > Math.Abs(old))
            {
                var exposure = Exposure(acc) - UsdValue(pair.Symbol, old) + UsdValue(pair.Symbol, old + q);
                if (exposure * acc.MarginFactor / 100 > EquityUsd(acc))
                    return new Reply(false, "Insufficient margin for this deal.");
            }

            decimal pl = 0;
            if (old == 0 || Math.Sign(old) == Math.Sign(q))
                pos.AverageRate = (Math.Abs(old) * pos.AverageRate + amount * price) / (Math.Abs(old) + amount);
            else
            {
                var closed = Math.Min(amount, Math.Abs(old));
                pl = Math.Round(FromUsd(acc.BaseCcy, ToUsd(pair.Quote, closed * (price - pos.AverageRate) * Math.Sign(old))), 2);
                acc.Realized += pl;
                if (amount > Math.Abs(old))
                    pos.AverageRate = price;
            }

            pos.Amount = old + q;
            if (pos.Amount == 0)
                acc.Positions.Remove(pair.Symbol);
            else
                acc.Positions[pair.Symbol] = pos;

            var deal = new Deal { Ref = "D" + ++_next, Symbol = pair.Symbol, BuySell = buySell, Amount = amount, Price = price, Time = DateTime.UtcNow };
            acc.Deals.Add(deal);

            // Stops and limits attached to a position go when it is closed or turned round.
            if (old != 0 && Math.Sign(pos.Amount) != Math.Sign(old) && acc.Orders.RemoveAll(o => o.Assp && o.Symbol == pair.Symbol) > 0)
                Notify(acc, "ORDER");
            Notify(acc, "DEAL");

            // Five parts when split on '>' and '\n': id, deal, P/L, average rate.
            return new Reply(true, string.Format(Inv, "Deal {0}>\n: {1} {2} {3} at {4}\n: P/L {5:F2} {6}\n: Avg {7}",
                                                 deal.Ref, buySell == "B" ? "Bought" : "Sold", amount.ToString("0.##", Inv),
                                                 pair.Symbol, pair.Format(price), pl, acc.BaseCcy,
                                                 pos.Amount == 0 ? "-" : pos.AverageRate.ToString("F" + (pair.Decimals + 1), Inv)));
        }

        #endregion

        #region Orders

        public Reply PlaceOrder(Account acc, string symbol, string expiry, bool assp, List<Leg> legs)
        {
            var pair = SubscribedPair(acc, symbol);
            if (pair == null)
                return new Reply(false, "Pair " + symbol + " is not subscribed.");

            var error = (assp ? Attach(acc, pair, legs, null) : null) ?? CheckOrder(acc, pair, assp ? "GTC" : expiry, legs, assp);
            if (error != null)
                return new Reply(false, error);

            var order = new PendingOrder
            {
                Ref = "O" + ++_next, Confirmation = _next, Symbol = symbol, Expiry = assp ? "GTC" : expiry,
                Assp = assp, Date = DateTime.Now, Legs = legs
            };
            acc.Orders.Add(order);
            Notify(acc, "ORDER");
            return new Reply(true, "Order " + order.Ref + " placed: " + Describe(order, pair));
        }

        public Reply ModifyOrder(Account acc, string reference, string expiry, bool assp, List<Leg> legs)
        {
            var order = acc.Orders.FirstOrDefault(o => o.Ref == reference);
            if (order == null)
                return new Reply(false, "Order " + reference + " not found.");

            var shape = string.Concat(legs.Select(l => l.Group));
            if (order.Assp != assp || order.Shape != shape)
                return new Reply(false, "Order " + reference + " is " + (order.Assp ? "an ASSP " : "a ") + order.Type + " order.");

            var pair = Pair(order.Symbol);
            var error = (assp ? Attach(acc, pair, legs, order) : null) ?? CheckOrder(acc, pair, assp ? "GTC" : expiry, legs, assp);
            if (error != null)
                return new Reply(false, error);

            order.Legs = legs;
            order.Expiry = assp ? "GTC" : expiry;
            Notify(acc, "ORDER");
            return new Reply(true, "Order " + order.Ref + " modified: " + Describe(order, pair));
        }

        public Reply CancelOrder(Account acc, string reference)
        {
            if (acc.Orders.RemoveAll(o => o.Ref == reference) == 0)
                return new Reply(false, "Order " + reference + " not found.");

            Notify(acc, "ORDER");
            return new Reply(true, "Order " + reference + " cancelled.");
        }

        // Amount of an ASSP order: the whole position it is attached to.
        public decimal AsspAmount(Account acc, PendingOrder order)
        {
            Position pos;
            return acc.Positions.TryGetValue(order.Symbol, out pos) ? Math.Abs(pos.Amount) : 0;
        }

        // ASSP legs close the position: the opposite side, its whole amount; one stop and one
        // limit at most per position.
        private static string Attach(Account acc, Pair pair, List<Leg> legs, PendingOrder self)
        {
            Position pos;
            if (!acc.Positions.TryGetValue(pair.Symbol, out pos))
                return "There is no open " + pair.Symbol + " position.";

            foreach (var leg in legs)
            {
                leg.BuySell = pos.Amount > 0 ? "S" : "B";
                leg.Amount = Math.Abs(pos.Amount);
            }

            if (acc.Orders.Any(o => o != self && o.Assp && o.Symbol == pair.Symbol && o.Legs.Any(l => legs.Any(n => n.Basis == l.Basis))))
                return "The " + pair.Symbol + " position already has such an order attached.";
            return null;
        }

        // Working legs must be on their side of the market: buy limits and sell stops below it,
        // buy stops and sell limits above, at least PipDifference and at most MaxOrderPips away.
        private static string CheckOrder(Account acc, Pair pair, string expiry, List<Leg> legs, bool assp)
        {
            if (expiry != "EOD" && expiry != "GTC")
                return "Invalid expiry " + expiry + ".";

            foreach (var leg in legs)
            {
                if (leg.BuySell != "B" && leg.BuySell != "S")
                    return "Invalid buy/sell code " + leg.BuySell + ".";
                if (leg.Basis != "T" && leg.Basis != "S")
                    return "Invalid order basis " + leg.Basis + ".";
                var error = assp ? null : CheckAmount(acc, leg.Amount);
                if (error != null)
                    return error;
                if (leg.Rate <= 0)
                    return "Invalid rate.";
                if (leg.Group > 0)
                    continue;

                var pips = (leg.Rate - (leg.BuySell == "B" ? pair.Ask : pair.Bid)) / pair.Point;
                var below = (leg.BuySell == "B") == (leg.Basis == "T");
                if (below ? pips > -PipDifference : pips < PipDifference)
                    return string.Format(Inv, "A {0} {1} order must be at least {2} pips {3} the market ({4}).",
                                         leg.BuySell == "B" ? "buy" : "sell", leg.Basis == "T" ? "limit" : "stop",
                                         PipDifference, below ? "below" : "above",
                                         pair.Format(leg.BuySell == "B" ? pair.Ask : pair.Bid));
                if (Math.Abs(pips) > MaxOrderPips)
                    return "The rate is more than " + MaxOrderPips + " pips away from the market.";
            }
            return null;
        }

        private static string Describe(PendingOrder order, Pair pair)
        {
            var first = string.Join(" or ", order.Legs.Where(l => l.Group == 0).Select(l => Describe(l, pair)));
            var then = string.Join(" or ", order.Legs.Where(l => l.Group > 0).Select(l => Describe(l, pair)));
            return then.Length == 0 ? first : first + ", then " + then;
        }

        private static string Describe(Leg l, Pair pair)
        {
            return string.Format(Inv, "{0} {1} {2} {3} at {4}", l.BuySell == "B" ? "Buy" : "Sell",
                                 l.Amount.ToString("0.##", Inv), pair.Symbol, l.Basis == "T" ? "Limit" : "Stop", pair.Format(l.Rate));
        }

        private static bool Reached(Pair p, Leg l)
        {
            var market = l.BuySell == "B" ? p.Ask : p.Bid;
            return (l.BuySell == "B") == (l.Basis == "T") ? market <= l.Rate : market >= l.Rate;
        }

        // A working leg that the market reaches is dealt at the market; the order then goes on
        // with its next group or ends.
        private void FillOrders()
        {
            foreach (var acc in Accounts)
                foreach (var order in acc.Orders.ToList())
                {
                    if (!acc.Orders.Contains(order))
                        continue;

                    var pair = Pair(order.Symbol);
                    var leg = order.Legs.FirstOrDefault(l => l.Group == 0 && Reached(pair, l));
                    if (leg == null)
                        continue;

                    var amount = order.Assp ? AsspAmount(acc, order) : leg.Amount;
                    if (amount > 0)
                        Execute(acc, pair, leg.BuySell, amount, false);

                    order.Legs = order.Legs.Where(l => l.Group > 0).ToList();
                    order.Legs.ForEach(l => l.Group--);
                    if (order.Legs.Count == 0)
                        acc.Orders.Remove(order);
                    Notify(acc, "ORDER");
                }
        }

        #endregion
    }
}
