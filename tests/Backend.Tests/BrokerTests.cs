using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AddInFramework;
using AddInFramework.FOREX;
using SoltaTec;
using SoltaTec.UI;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The broker plug-in as a host drives it, against the broker server stand-in (demo/demo and
    /// live/live of its data files). Every test leaves the accounts flat and without orders.
    /// </summary>
    [Collection("BrokerServer")]
    public class BrokerTests
    {
        private const string Pair = "EUR/USD";
        /// <summary>
        /// Far is 0.0100: with a bid of 1.3000 a working buy leg sits at 1.2900, and a sell leg
        /// sits that far above the ask.
        /// </summary>
        private const decimal Far = 0.0100m;

        private static IActionResponse Connect(Broker broker, string login, string password, AccountType account)
        {
            // Builds the Credentials element that Broker.Connect reads: Login, Password and
            // Account, the last as the enum's integer, so AccountType.Demo is written as 0, which
            // the workspace check in the first fact relies on.
            var doc = new XmlDocument();
            var credentials = doc.CreateElement("Credentials");
            credentials.AppendChild(doc.CreateElement("Login")).InnerText = login;
            credentials.AppendChild(doc.CreateElement("Password")).InnerText = password;
            credentials.AppendChild(doc.CreateElement("Account")).InnerText = ((int)account).ToString();
            return broker.Connect(credentials);
        }

        // A host for the vendor message, without windows. Waits for the first load of positions,
        // deals and balance, which the broker starts after the connect.
        private static Broker Connected(string login = "demo", AccountType account = AccountType.Demo)
        {
            var broker = new Broker(new TestHost());
            var response = Connect(broker, login, login, account);
            Assert.True(response.Success, response.Message);
            // A nonzero AvailableBP is taken as the sign that the first balance load after
            // connecting has finished; a refused connect fails at the Assert before any waiting.
            Wait(() => broker.Balance.AvailableBP != 0);
            return broker;
        }

        // Polls up to 10 s for a value that is not null or false. The broker reloads its lists on
        // its own threads, so a probe may meet a list being refilled: that try just fails.
        private static T Wait<T>(Func<T> probe)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (DateTime.UtcNow < until)
            {
                try
                {
                    var value = probe();
                    // Null keeps polling for reference results, and false keeps polling for bool
                    // results; any other value, including a boxed 0 from an int probe, ends the
                    // wait and is returned as it is.
                    if (value != null && !value.Equals(false))
                        return value;
                }
                catch (Exception)
                {
                }
                // Tries are 50 ms apart, so about 200 fit in the 10 s.
                Thread.Sleep(50);
            }
            // Reaching the deadline throws, which fails the fact with this message instead of
            // returning a default.
            throw new TimeoutException("Condition not met within 10 s.");
        }

        [Fact]
        public void ConnectGoesPastTheRefusedVendorPingAndRefusesAWrongPassword()
        {
            // The stand-in's vendor ping always answers "not registered" (success 0).
            using (var broker = Connected())
            {
                Assert.Equal(ConnectionStatus.Connected, broker.ConnectionStatus);
                Assert.Equal("USD", broker.BaseCurrency);
                // The workspace text a host stores keeps the credentials, the password not in
                // clear text, and a host connects again with them.
                var workspace = broker.GetWorkSpace();
                // The credentials are checked as raw text: login and account appear literally,
                // while the password must not appear as the element's plain content.
                Assert.Contains("<Login>demo</Login>", workspace);
                Assert.Contains("<Account>0</Account>", workspace);
                Assert.DoesNotContain(">demo</Password>", workspace);
                var doc = new XmlDocument();
                // The workspace text goes on after the credentials, so only the part up to and
                // including the closing Credentials tag is parsed; a second Broker connecting with
                // that element shows that the stored password still works.
                doc.LoadXml(workspace.Substring(0, workspace.IndexOf("</Credentials>") + "</Credentials>".Length));
                using (var again = new Broker(new TestHost()))
                    Assert.True(again.Connect(doc.DocumentElement).Success);
            }

            var refused = new Broker(new TestHost());
            // A wrong password must fail the connect, set ConnectionError and leave the status
            // Disconnected.
            Assert.False(Connect(refused, "demo", "wrong", AccountType.Demo).Success);
            Assert.Equal(ConnectionError.InvalidUserNameAndPassword, refused.ConnectionError);
            Assert.Equal(ConnectionStatus.Disconnected, refused.ConnectionStatus);
            refused.Dispose();
        }

        [Fact]
        public void ConnectHandsTheHostTheVendorsNewerVersionAndMessage()
        {
            // The stand-in's data/vendor.xml names version 1.1.0, newer than the broker's 1.0.90820.
            using (var broker = Connected())
            {
                // ApplicationManager is the TestHost given to the constructor, whose
                // ShowVendorMessage kept the text handed over during the connect.
                var message = ((TestHost)broker.ApplicationManager).VendorMessage;
                Assert.Contains("Version 1.1.0 is now available.", message);
                Assert.EndsWith("closed for maintenance on Saturdays from 06:00 to 08:00 GMT.", message);
            }
        }

        [Fact]
        public void PricesTickAndBuyAtBestGivesAPositionAndATransaction()
        {
            using (var broker = Connected())
            {
                var names = broker.GetSubscribedInstrumentNames().ToList();
                Assert.Contains(Pair, names);
                // AUD/USD is not among the subscribed names, so it must not be available.
                Assert.False(broker.IsSymbolAvailable("AUD/USD"));
                // One event, set by any instrument's PriceChanged, shows the rate stream is
                // flowing; the wait gives up after 10 s.
                var ticked = new ManualResetEventSlim();
                foreach (var name in names)
                    broker.GetInstrument(name).PriceChanged += instrument => ticked.Set();
                Assert.True(ticked.Wait(10000));

                // The deal count is taken before the buy, so the new deal is recognised as the one
                // extra entry and then read as the last.
                var deals = broker.Transactions.Count();
                var response = broker.Buy(Pair, 20000, false);
                Assert.True(response.Success, response.Message);
                var position = Wait(() => broker.OpenPositions.SingleOrDefault(p => p.Instrument.Symbol == Pair));
                var deal = Wait(() => broker.Transactions.Count() == deals + 1 ? broker.Transactions.Last() : null);
                Assert.Equal(20000, position.Lots);
                Assert.Equal(BuySellMode.Buy, deal.BuySell);
                // The position counts 20000 while the deal reports 2, so the transactions list
                // gives amounts in lots of 10000; the deal's price must equal the position's
                // average price, as it is the only fill.
                Assert.Equal(2, deal.Lots);
                Assert.Equal(position.AvPrice, deal.Price);
                // The blotter's New York trade time plus 5 hours.
                Assert.InRange(deal.Date, DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));

                var tooBig = broker.Buy(Pair, 600000, false);
                Assert.False(tooBig.Success);
                Assert.StartsWith("The amount must be", tooBig.Message);

                // Selling the same 20000 flattens the position, leaving the account as the next
                // fact expects.
                Assert.True(broker.Sell(Pair, 20000, false).Success);
                Wait(() => !broker.OpenPositions.Any());
            }
        }

        [Fact]
        public void BalanceIsTheMarginBlotterRecalculated()
        {
            using (var broker = Connected())
            {
                var balance = broker.Balance;
                Assert.Equal(1, balance.MarginFactor);
                // With margin factor 1 the posted margin is 50000 and nothing is open; buying
                // power is 100 times the margin balance, so with no realized profit it is
                // 5,000,000.
                Assert.Equal(50000, balance.PostedMargin);
                Assert.Equal(0, balance.UnrealizedProfit);
                Assert.Equal(balance.PostedMargin + balance.RealizedProfit, balance.MarginBalance);
                Assert.Equal(balance.MarginBalance * 100, balance.AvailableBP);
            }
        }

        [Fact]
        public void OrdersOfEveryKindArePlacedModifiedAndCancelled()
        {
            using (var broker = Connected())
            {
                // Places an order whose first leg has the rate and waits for all its legs in the blotter.
                Func<int, decimal, Func<decimal, IActionResponse>, IForexOrder> place = (legs, rate, call) =>
                {
                    var response = call(rate);
                    Assert.True(response.Success, response.Message);
                    // Waits until the blotter holds exactly the expected number of rows, which
                    // needs it to be empty beforehand; every earlier order is cancelled and waited
                    // away first.
                    var orders = Wait(() => broker.Orders.Count() == legs ? broker.Orders.ToList() : null);
                    // Legs of one group share an OrderId, so the first leg is the row at the given
                    // rate whose id occurs legs times; for an If-Then at 1.2900 that is the buy
                    // limit, not the sell at 1.3100.
                    return orders.Single(o => o.Price == rate && orders.Count(l => l.OrderId == o.OrderId) == legs);
                };
                // Moves the first leg 10 pips, then cancels the order.
                Action<IForexOrder, Func<string, decimal, IActionResponse>> modifyAndCancel = (order, call) =>
                {
                    // Moves the first leg 0.0010 lower: from 1.2900 the modified leg is expected
                    // at 1.2890 under the same OrderId.
                    var moved = order.Price - 0.0010m;
                    var response = call(order.OrderId, moved);
                    Assert.True(response.Success, response.Message);
                    Wait(() => broker.Orders.Any(o => o.OrderId == order.OrderId && o.Price == moved));
                    Assert.True(broker.CancelOrder(order.OrderId).Success);
                    // Cancelling by OrderId removes every leg of the group, so the blotter must
                    // end empty before the next order is placed.
                    Wait(() => !broker.Orders.Any());
                };

                // Working legs 100 pips from the market, so the random walk does not fill them.
                var bid = broker.GetInstrument(Pair).Bid;
                var ask = broker.GetInstrument(Pair).Ask;
                // below is the buy limit rate; sells go Far over the ask, or twice Far over the
                // entry for If-Then legs.
                var below = bid - Far;
                const ExpiryType gtc = ExpiryType.GTC;
                const BuySellMode buy = BuySellMode.Buy, sell = BuySellMode.Sell;
                const OrderBasis limit = OrderBasis.Limit, stop = OrderBasis.Stop;

                var single = place(1, below, r => broker.PlaceSingleOrder(Pair, gtc, buy, 10000, r, limit));
                // The order blotter is read by column position.
                Assert.Equal(new object[] { Pair, buy, 10000m, limit, ForexOrderType.Single, gtc, false },
                             new object[] { single.Instrument.Symbol, single.BuySell, single.Lots, single.OrderBasis, single.OrderType, single.Expiry, single.ASSP });
                modifyAndCancel(single, (id, r) => broker.ModifySingleOrder(id, gtc, buy, 10000, r, limit));

                // OCO: a buy limit below and a sell limit above the market, two legs under one id;
                // the modify repeats both legs with only the first rate moved.
                modifyAndCancel(place(2, below, r => broker.PlaceOCOOrder(Pair, gtc, buy, 10000, r, limit, sell, 10000, ask + Far, limit)),
                                (id, r) => broker.ModifyOCOOrder(id, gtc, buy, 10000, r, limit, sell, 10000, ask + Far, limit));
                // If-Then: the sell limit at r + 0.0200 follows the buy limit at r; the modify
                // passes the moved r, so the second leg moves 10 pips as well.
                modifyAndCancel(place(2, below, r => broker.PlaceIfThenOrder(Pair, gtc, buy, 10000, r, limit, sell, 10000, r + 2 * Far, limit)),
                                (id, r) => broker.ModifyIfThenOrder(id, gtc, buy, 10000, r, limit, sell, 10000, r + 2 * Far, limit));
                // If-Then-OCO: after the buy limit, a sell limit 200 pips above it and a sell stop
                // 100 pips below it bracket the position, three legs in all.
                modifyAndCancel(place(3, below, r => broker.PlaceIfThenOCOOrder(Pair, gtc, buy, 10000, r, limit, sell, 10000, r + 2 * Far, limit, sell, 10000, r - Far, stop)),
                                (id, r) => broker.ModifyIfThenOCOOrder(id, gtc, buy, 10000, r, limit, sell, 10000, r + 2 * Far, limit, sell, 10000, r - Far, stop));

                // ASSP orders close the open position: a stop below a long one, then a limit and a stop.
                Assert.True(broker.Buy(Pair, 10000, false).Success);
                // ASSP orders close an open position, so the fact waits for the 10000 buy to show
                // first.
                Wait(() => broker.OpenPositions.Any());
                var assp = place(1, below, r => broker.PlaceSingleASSPOrder(Pair, r, stop));
                Assert.True(assp.ASSP);
                // Placing the ASSP stop sets the open position's StopLoss to the same rate.
                Wait(() => broker.OpenPositions.Single().StopLoss == below);
                modifyAndCancel(assp, (id, r) => broker.ModifySingleASSPOrder(id, r, stop));
                // The OCO ASSP pairs a limit 100 pips above the ask, its first leg, with a stop at
                // below, giving two legs.
                modifyAndCancel(place(2, ask + Far, r => broker.PlaceOCOASSPOrder(Pair, r, below)),
                                (id, r) => broker.ModifyOCOASSPOrder(id, r, below));

                // Selling the 10000 closes the position the ASSP orders were attached to.
                Assert.True(broker.Sell(Pair, 10000, false).Success);
                Wait(() => !broker.OpenPositions.Any());
            }
        }

        [Fact]
        public void TheOrderTicketModifiesAnIfThenAsAnIfThenAndKeepsItsLots()
        {
            using (var broker = Connected())
            {
                // Entry 100 pips under the bid and exit 200 pips above the entry, each for 20000.
                var rate = broker.GetInstrument(Pair).Bid - Far;
                var moved = rate - 0.0010m;
                Assert.True(broker.PlaceIfThenOrder(Pair, ExpiryType.GTC, BuySellMode.Buy, 20000, rate, OrderBasis.Limit, BuySellMode.Sell, 20000, rate + 2 * Far, OrderBasis.Limit).Success);
                // Both legs share one OrderId, so the first row gives the group's id.
                var id = Wait(() => broker.Orders.Count() == 2 ? broker.Orders.First().OrderId : null);

                // As the Pending Orders window's Modify: the ticket loads the group (again while the broker refills
                // its list) and opens it as an If-Then; its message boxes are closed at once.
                var closer = new System.Windows.Forms.Timer { Interval = 200 };
                // A Windows Forms timer ticks from the message loop of this thread, which a modal
                // box runs, so every 200 ms it closes any open modal form and the ticket's message
                // boxes do not block the fact.
                closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                closer.Start();
                // The ticket is built again on each try until its order-type box shows If-Then; a
                // try made while the broker refills its list may load nothing or throw, and Wait
                // retries it.
                var ticket = Wait(() =>
                {
                    var loaded = JalnoRexServiceTests.Field<EditOrderControl>(new EditOrderForm(id, true, broker), "editOrderControl1");
                    return JalnoRexServiceTests.Field<ComboBox>(loaded, "ddlOrderType").SelectedIndex == (int)ForexOrderType.IfThen ? loaded : null;
                });
                // Only the first leg's rate is changed, 10 pips lower, before the Action button's
                // handler is invoked by reflection.
                JalnoRexServiceTests.Field<NumericUpDown>(ticket, "ncbOrderRate").Value = moved;
                typeof(EditOrderControl).GetMethod("btnAction_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ticket, new object[] { null, null });
                closer.Dispose();

                var legs = Wait(() => broker.Orders.Any(o => o.Price == moved) ? broker.Orders.ToList() : null);
                // The legs must come back in order as the new entry rate and the unchanged exit
                // rate, both still for 20000, showing that the ticket kept the If-Then type and
                // the lots.
                Assert.Equal(new[] { moved, rate + 2 * Far }, legs.Select(o => o.Price));
                Assert.All(legs, o => Assert.Equal(20000, o.Lots));
                Assert.True(broker.CancelOrder(id).Success);
                Wait(() => !broker.Orders.Any());
            }
        }

        [Fact]
        public void PositionsAndOrdersReloadAfterTheTransactionsWindowIsClosed()
        {
            using (var broker = Connected())
            {
                // The transactions window is shown and closed first; placing and cancelling an
                // order afterwards must still reach the blotter.
                var form = new TransactionsForm(broker, null);
                form.Show();
                form.Close();

                var rate = broker.GetInstrument(Pair).Bid - Far;
                Assert.True(broker.PlaceSingleOrder(Pair, ExpiryType.GTC, BuySellMode.Buy, 10000, rate, OrderBasis.Limit).Success);
                var order = Wait(() => broker.Orders.SingleOrDefault());
                Assert.True(broker.CancelOrder(order.OrderId).Success);
                Wait(() => !broker.Orders.Any());
            }
        }

        [Fact]
        public void BrokerWindowsReloadWhenTheBrokerReportsAChangeOnTheirOwnThread()
        {
            using (var broker = Connected())
            {
                Assert.True(broker.Buy(Pair, 10000, false).Success);
                Assert.True(broker.Sell(Pair, 10000, false).Success);
                // Every list must be non-empty before the windows open, so that each reload has
                // rows to show.
                Wait(() => broker.Transactions.Any() && !broker.OpenPositions.Any() && broker.EconomicCalendar.Any() && broker.Indices.Any() && broker.Commentaries.Any());

                // Each window's grid is emptied, then the broker reports its change on the window's thread (again
                // while the broker refills the list on its own).
                var windows = new Form[] { new CommentariesForm(broker, null), new EconomicCalendarForm(broker, null), new IndicesForm(broker, null), new TransactionsForm(broker, null) };
                // Each grid field name matches the window at the same index and also forms the
                // broker's private change method name: On, the name, then Changed.
                var grids = new[] { "Commentaries", "EconomicCalendar", "Indices", "Transactions" };
                for (int i = 0; i < windows.Length; i++)
                {
                    var grid = JalnoRexServiceTests.Field<C1.Win.C1FlexGrid.C1FlexGrid>(windows[i], grids[i]);
                    var changed = typeof(Broker).GetMethod("On" + (i == 0 ? "Commentaries" : grids[i]) + "Changed", BindingFlags.NonPublic | BindingFlags.Instance);
                    Wait(() =>
                    {
                        // Setting Rows.Count to 1 leaves only the first row, so more than one row
                        // after the call means the window reloaded from the broker; a try that
                        // throws is retried by Wait.
                        grid.Rows.Count = 1;
                        changed.Invoke(broker, null);
                        return grid.Rows.Count > 1;
                    });
                    windows[i].Dispose();
                }
            }
        }

        [Fact]
        public void ClosedWindowsAndTicketsLeaveTheBrokerTheThemeAndThePrices()
        {
            using (var broker = Connected())
            {
                var windows = new Form[] { new CommentariesForm(broker, null), new NewsForm(broker, null), new EconomicCalendarForm(broker, null), new IndicesForm(broker, null),
                                           new TransactionsForm(broker, null), new OpenPositionsForm(broker, null), new OrdersForm(broker, null), new BalanceForm(broker, null) };
                foreach (var window in windows)
                {
                    // Each window is shown and then closed, so that its closing code runs.
                    window.Show();
                    window.Close();
                }
                // A host may dispose the trading panel through IDisposable; the order ticket closes itself.
                var panel = new TradingPanelForm(broker, null);
                ((IDisposable)panel).Dispose();
                // The panel is disposed through the interface, as a host would, and must report
                // itself disposed.
                Assert.True(panel.IsDisposed);
                var ticket = new EditOrderForm("", false, broker);
                // The ticket's Close button handler is invoked by reflection on its control.
                typeof(EditOrderControl).GetMethod("btnClose_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ticket.editOrderControl1, new object[] { null, null });

                // None of them is still among the handlers of the theme, the instrument or the broker.
                var closed = windows.Concat(new Control[] { panel, ticket.editOrderControl1 }).ToList();
                // Reads an event's backing delegate field by name; for the static theme event the
                // owner is null.
                Func<Type, object, string, Delegate> handlers = (type, owner, name) => (Delegate)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
                var events = new[] { handlers(typeof(SyvaZa.ThemeManager), null, "_themeChanged"), handlers(typeof(SoltaTec.Common.Instrument), broker.GetInstrument(Pair), "PriceChanged") }
                    .Concat(new[] { "CommentariesChanged", "NewsChanged", "EconomicCalendarChanged", "IndicesChanged", "TransactionsChanged", "BalanceChanged" }.Select(name => handlers(typeof(Broker), broker, name)));
                // Events with no subscriber are null and skipped; no remaining invocation target
                // may be a closed window, the panel or the ticket control.
                foreach (var handler in events.Where(h => h != null).SelectMany(h => h.GetInvocationList()))
                    Assert.DoesNotContain(handler.Target, closed);
            }
        }

        [Fact]
        public void CalendarIndicesNewsAndCommentariesLoadAtConnect()
        {
            using (var broker = Connected())
            {
                Wait(() => broker.EconomicCalendar.Count() == 4 && broker.Indices.Count() == 3 && broker.News.Count() == 3 && broker.Commentaries.Count() == 2);
                // The first calendar entry is dated today, written as year-month-day followed by
                // the time.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 08:30", broker.EconomicCalendar.First().Date);
                Assert.Equal("Nonfarm Payrolls", broker.EconomicCalendar.First().Indicator);
                Assert.Equal("S&P 500", broker.Indices.Single(i => i.Symbol == "SPX").Name);
                Assert.Equal("Dollar steady ahead of payrolls", broker.News.First().Title);
                Assert.Equal("USD/JPY: watch 95.00", broker.Commentaries.Last().Title);
            }
        }

        [Fact]
        public void HistoricDataComesOldestFirstAndFromTheGivenTime()
        {
            using (var broker = Connected())
            {
                var bars = broker.GetHistoricData(Pair, ChartPeriodicity.Minutes15).ToList();
                // 300 bars of 15 minutes come back, each at least 15 minutes after the one before,
                // so the list is oldest first; the last bar lies within the latest 15 minutes of
                // local time.
                Assert.Equal(300, bars.Count);
                Assert.True(bars.Zip(bars.Skip(1), (a, b) => a.Date.AddMinutes(15) <= b.Date).All(later => later));
                Assert.InRange(bars.Last().Date, DateTime.Now.AddMinutes(-15), DateTime.Now);

                // A start time 10 minutes back must give at least one minute bar, none earlier
                // than that time less a one-second allowance.
                var after = DateTime.Now.AddMinutes(-10);
                var latest = broker.GetHistoricData(Pair, ChartPeriodicity.Minute, after).ToList();
                Assert.NotEmpty(latest);
                Assert.All(latest, bar => Assert.True(bar.Date >= after.AddSeconds(-1)));
            }
        }

        [Fact]
        public void SubscriptionAddsTheProductsTheServerAsksForWithError2029()
        {
            // The live account keeps GBP: it must stay subscribed to GBP/USD.
            using (var broker = Connected("live", AccountType.LiveUk))
            {
                // GBP is the live account's base currency.
                Assert.Equal("GBP", broker.BaseCurrency);
                var changed = new ManualResetEventSlim();
                broker.SubscriptionChanged += (sender, e) => changed.Set();

                // Asking for three pairs, the server answers with error 2029 and GBP/USD is added,
                // so the saved list names four pairs with GBP/USD second.
                var response = broker.SubscribeToInstruments("EUR/USD,USD/JPY,AUD/USD");
                Assert.True(response.Success, response.Message);
                Assert.Equal("Subscription saved: EUR/USD,GBP/USD,USD/JPY,AUD/USD.", response.Message);
                Assert.True(changed.Wait(10000));
                var available = broker.GetAvailableInstruments();
                Assert.Contains(available, i => i.Symbol == "AUD/USD" && i.Subscribed && i.CanUnsubscribe);
                // AUD/USD can be unsubscribed, GBP/USD cannot.
                Assert.Contains(available, i => i.Symbol == "GBP/USD" && i.Subscribed && !i.CanUnsubscribe);

                // Restores the earlier three pairs, so later facts find the same subscription.
                Assert.True(broker.SubscribeToInstruments("EUR/USD,GBP/USD,USD/JPY").Success);
            }
        }
    }
}
