using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AddInFramework;
using JalnoRex;
using JalnoRex.ORM;
using Xunit;

namespace Backend.Tests
{
    // Each test works on its own copy of the database the program ships with; the data service
    // connects to the broker server stand-in.
    [Collection("BrokerServer")]
    public class JalnoRexServiceTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public void Dispose()
        {
            new ForexDB().Close();
            File.Delete(path);
        }

        /// <summary>A data service on the copy, made the program's data service; its broker has a test host.</summary>
        InstrumentNameSource NewDataService()
        {
            // The copy is made first, then ForexDB is pointed at it before the application and
            // data service are installed.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ForexDB.mdb"), path);
            new ForexDB().DataBasePath = path;
            typeof(LogPathConfigurator).GetMethod("SetApplication", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new TestHost() });
            var service = new InstrumentNameSource();
            typeof(LogPathConfigurator).GetMethod("SetDataService", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { service });
            return service;
        }

        internal static T Field<T>(object owner, string name)
        {
            // Finds only non-public instance fields declared on the owner's runtime type, and
            // throws if the name is absent, since GetField then returns null.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static bool WaitFor(Func<bool> condition)
        {
            // Checks up to 100 times, 100 ms apart, about 10 s in all, and returns the result of
            // one last check.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        static SymbolRate Rate(string symbol, DateTime moment)
        {
            return new SymbolRate { Symbol = symbol, Moment = moment, Bid = 1.1m, Ask = 1.2m, High = 1.3m, Low = 1.0m };
        }

        [Fact]
        public void LaunchOptionsReadTheNameValueOptions()
        {
            // Each option is a dash, a name, a colon and a value; only the first colon splits, so
            // -password:p:w gives p:w, and -hide without a value turns on StartupHide.
            var options = new LogPathConfigurator.LaunchOptions(new[] { "-user:ann", "-password:p:w", "-account:LiveUk", "-hide" });
            Assert.Equal("ann", options.GetUserName());
            Assert.Equal("p:w", options.GetPassword());
            Assert.Equal(AccountType.LiveUk, options.GetAccountType());
            Assert.True(options.StartupHide());
        }

        [Fact]
        public void StartRemovesRatesOlderThanTheSetDays()
        {
            var database = NewDataService().GetDatabase();
            database.InsertSymbol(new Symbol("EUR/USD", true, true));
            database.InsertSymbol(new Symbol("GBP/USD", true, true));
            // The rates are 10 days and 1 day old, so the configured removal age has to lie
            // between them for Start to remove only EUR/USD.
            database.InsertRate(Rate("EUR/USD", DateTime.Now.AddDays(-10)));
            database.InsertRate(Rate("GBP/USD", DateTime.Now.AddDays(-1)));

            LogPathConfigurator.GetDataService().Start();

            Assert.Null(database.GetLastRate("EUR/USD"));
            Assert.NotNull(database.GetLastRate("GBP/USD"));
        }

        [Fact]
        public void PriceServerGreetsSendsViewedTicksAndDropsClosedClients()
        {
            NewDataService().GetDatabase().InsertSymbol(new Symbol("EUR/USD", false, true));
            // Binding to port 0 lets the system choose a free port, which is released and then
            // given to the PriceServer.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new PriceServer(IPAddress.Loopback, port);
            // The private client count shows when the server has registered and dropped the
            // connection.
            var clientsCount = typeof(PriceServer).GetField("_iClientsCount", BindingFlags.NonPublic | BindingFlags.Instance);
            server.Start();
            try
            {
                using (var client = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 })
                {
                    var reader = new StreamReader(client.GetStream());
                    // The server greets each new client with a line starting with the expected
                    // prefix.
                    Assert.StartsWith("JalnoRex ", reader.ReadLine());

                    // GBP/USD is not on the view list, so only the EUR/USD tick is sent, wholly in
                    // the invariant culture whatever the machine's culture is.
                    server.OnDataServicePriceChanged(this, new PriceChangedEventArgs(Rate("GBP/USD", DateTime.Now)));
                    var rate = Rate("EUR/USD", new DateTime(2026, 12, 13, 10, 0, 0));
                    rate.Spread = 0.1m;
                    var culture = Thread.CurrentThread.CurrentCulture;
                    // The send runs under de-DE, which writes commas for decimals, so a line with
                    // dots shows the formatting does not follow the thread's culture.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    try
                    {
                        server.OnDataServicePriceChanged(this, new PriceChangedEventArgs(rate));
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = culture;
                    }
                    // Only this line arrives, so the GBP/USD tick before it was dropped; the
                    // spread set above ends the line.
                    Assert.Equal("EUR/USD;\"12/13/2026;\"10:00:00;\"1.1;\"1.2;\"1.3;\"1.0;\"0;\"0;\"0;\"0.1", reader.ReadLine());
                    Assert.Equal(1, (int)clientsCount.GetValue(server));
                }

                // After the client is disposed, the count is polled up to 50 times, 100 ms apart,
                // until the server notices the closed connection.
                for (int i = 0; i < 50 && (int)clientsCount.GetValue(server) != 0; i++)
                    Thread.Sleep(100);
                Assert.Equal(0, (int)clientsCount.GetValue(server));
            }
            finally
            {
                server.Stop();
            }
        }
    
        [Fact]
        public void DataServiceConnectsTheBrokerAndATickReachesThePriceHandlersAndTheDatabase()
        {
            var service = NewDataService();
            var database = service.GetDatabase();
            database.InsertSymbol(new Symbol("EUR/USD", true, true));
            SymbolRate tick = null;
            // The handler keeps the last tick it receives, which WaitFor then checks together with
            // the database row.
            service.AddPriceHandler((sender, e) => tick = e.Rate);
            try
            {
                service.Connect("demo", "demo", AccountType.Demo);
                Assert.True(service.IsBrokerConnected());
                Assert.Contains("EUR/USD", service.GetSymbolNames());
                Assert.True(WaitFor(() => tick != null && database.GetLastRate("EUR/USD") != null));
                Assert.Equal("EUR/USD", tick.Symbol);
            }
            finally
            {
                // The broker is read from the service's private field and disconnected even when
                // an assertion fails.
                Field<IBroker>(service, "broker").Disconnect();
            }
        }

        [Fact]
        public void MainWindowGridShowsATickAndIsOnSwitchesLoad()
        {
            var database = NewDataService().GetDatabase();
            database.InsertSymbol(new Symbol("EUR/USD", true, false));
            // The main form reads the program's connection service, so an unstarted PriceServer is
            // installed first.
            typeof(LogPathConfigurator).GetMethod("SetConnectionService", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new PriceServer(IPAddress.Loopback, 0) });
            using (var form = new MainForm())
            {
                var grid = Field<DataGridView>(form, "dataGridView1");
                form.OnJalnoRexBrokerPriceChanged(this, new PriceChangedEventArgs(Rate("EUR/USD", DateTime.Now)));
                form.RefreshGrid();
                // The grid shows the tick's bid, and a spread of 0.1 from its ask of 1.2 less its
                // bid of 1.1.
                Assert.Equal(1.1m, grid.Rows[0].Cells["colBid"].Value);
                Assert.Equal(0.1m, grid.Rows[0].Cells["colSpread"].Value);

                int isOn = grid.Columns["colIsOn"].Index;
                // A left click on the first row's IsOn cell turns the symbol's load flag from on
                // to off, in the database and in the cell.
                form.OnCellMouseClick(grid, new DataGridViewCellMouseEventArgs(isOn, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.DoesNotContain(database.LoadList, symbol => symbol.Name == "EUR/USD");
                Assert.Equal(false, grid.Rows[0].Cells[isOn].Value);
            }
        }

        [Fact]
        public void OptionsFormSavesAChangedSetting()
        {
            using (var form = new OptionsForm())
            {
                form.LoadSettings();
                Field<NumericUpDown>(form, "numericUpDown1").Value = 12;
                form.SaveSettings();
            }
            var settings = JalnoRex.Settings.Default;
            // Reload reads the stored settings again, so 12 shows that the save was persisted;
            // Reset then restores the defaults for other facts.
            settings.Reload();
            Assert.Equal(12, settings.StartupRemoveOlder);
            settings.Reset();
        }
    }
}
