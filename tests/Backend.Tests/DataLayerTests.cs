/*
 * Checks ForexDB's symbol and rate tables against a private copy of the database shipped with the
 * program. xUnit builds a new instance for each fact, so the constructor copies the file to a
 * random temporary name and opens it, and Dispose closes the connection before deleting the copy.
 * Symbol's two flags are load and view, as the first fact shows through LoadList and ViewList.
 */
using System;
using System.IO;
using System.Linq;
using JalnoRex.ORM;
using Xunit;

namespace Backend.Tests
{
    // ForexDB's connection is static, so the data-layer tests are one class and run one at a time,
    // each on its own copy of the database the program ships with.
    public class DataLayerTests : IDisposable
    {
        private readonly ForexDB database = new ForexDB();
        private readonly string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// A fixed moment keeps the rates' times independent of the clock.
        /// </summary>
        private readonly DateTime moment = new DateTime(2024, 1, 15, 10, 0, 0);

        public DataLayerTests()
        {
            // An empty path is the database shipped beside the program.
            database.DataBasePath = string.Empty;
            // With the path set to empty, DataBasePath resolves to the shipped file, which is
            // copied before the path is pointed at the copy and opened.
            File.Copy(database.DataBasePath, path);
            database.DataBasePath = path;
            database.Open();
        }

        public void Dispose()
        {
            // The connection is closed before the copy is deleted.
            database.Close();
            File.Delete(path);
        }

        private static SymbolRate Rate(string symbol, DateTime moment, decimal bid)
        {
            // Ask, high and low follow from the bid: a bid of 1.2 gives 1.2002, 1.21 and 1.19, the
            // values the newest-rate fact expects.
            return new SymbolRate { Symbol = symbol, Moment = moment, Bid = bid, Ask = bid + 0.0002m, High = bid + 0.01m, Low = bid - 0.01m };
        }

        [Fact]
        public void InsertedSymbolShowsInTheListsAndLoadAndViewSwitchIt()
        {
            Assert.True(database.InsertSymbol(new Symbol("EURUSD", true, false)));
            Assert.Equal("EURUSD", database.Symbols.Single().Name);
            Assert.Equal("EURUSD", database.LoadList.Single().Name);
            Assert.Empty(database.ViewList);

            Assert.True(database.SetLoad("EURUSD", false));
            Assert.True(database.SetView("EURUSD", true));
            Assert.Empty(database.LoadList);
            Assert.Equal("EURUSD", database.ViewList.Single().Name);
            Assert.False(database.Symbols.Single().Load);
        }

        [Fact]
        public void InsertRateStoresOnlyLoadedSymbolsAndTheNewestRateIsTheLast()
        {
            database.InsertSymbol(new Symbol("EURUSD", true, true));
            database.InsertSymbol(new Symbol("GBPUSD", false, true));

            Assert.True(database.InsertRate(Rate("EURUSD", moment, 1.1m)));
            Assert.True(database.InsertRate(Rate("EURUSD", moment.AddMinutes(1), 1.2m)));
            // GBPUSD was inserted with load off, so its rate is refused and it has no last rate.
            Assert.False(database.InsertRate(Rate("GBPUSD", moment, 1.3m)));

            SymbolRate last = database.GetLastRate("EURUSD");
            Assert.Equal(moment.AddMinutes(1), last.Moment);
            Assert.Equal(new[] { 1.2m, 1.2002m, 1.21m, 1.19m }, new[] { last.Bid, last.Ask, last.High, last.Low });
            // LastRates holds one row per symbol, the newest: 1.2, not the earlier 1.1.
            Assert.Equal(1.2m, database.LastRates.Single().Bid);
            Assert.Null(database.GetLastRate("GBPUSD"));
        }

        [Fact]
        public void RemoveOldRatesRemovesOnlyOlderRows()
        {
            database.InsertSymbol(new Symbol("EURUSD", true, true));
            database.InsertSymbol(new Symbol("GBPUSD", true, true));
            database.InsertRate(Rate("EURUSD", moment.AddSeconds(-1), 1.1m));
            database.InsertRate(Rate("GBPUSD", moment, 1.2m));

            // The cut is strict: the EURUSD rate one second before the moment goes, while the
            // GBPUSD rate at the moment stays.
            Assert.True(database.RemoveOldRates(moment));
            Assert.Equal("GBPUSD", database.LastRates.Single().Symbol);
        }

        [Fact]
        public void RemoveAllAndCompactLeaveAWorkingDatabase()
        {
            database.InsertSymbol(new Symbol("EURUSD", true, true));
            database.InsertRate(Rate("EURUSD", moment, 1.1m));

            // After compacting, the connection must be open again and the data kept; removing all
            // rates leaves the symbols, removing all symbols empties every list, and inserting
            // again still works.
            Assert.True(database.CompactDatabase());
            Assert.True(database.IsConnected);
            Assert.NotNull(database.GetLastRate("EURUSD"));
            Assert.True(database.RemoveAllRates());
            Assert.Empty(database.LastRates);
            Assert.Single(database.Symbols);
            Assert.True(database.RemoveAllSymbols());
            Assert.Empty(database.Symbols);
            Assert.Empty(database.LoadList);

            Assert.True(database.InsertSymbol(new Symbol("EURUSD", true, true)));
            Assert.True(database.InsertRate(Rate("EURUSD", moment, 1.1m)));
            Assert.NotNull(database.GetLastRate("EURUSD"));
        }

        [Fact]
        public void NameWithAnApostropheIsStoredAndFound()
        {
            // An apostrophe in the name must pass through insert, update, query and rate insert
            // unchanged.
            Assert.True(database.InsertSymbol(new Symbol("O'NEIL", false, false)));
            Assert.True(database.SetLoad("O'NEIL", true));
            Assert.Equal("O'NEIL", database.LoadList.Single().Name);
            Assert.True(database.InsertRate(Rate("O'NEIL", moment, 1.1m)));
            Assert.Equal("O'NEIL", database.GetLastRate("O'NEIL").Symbol);
        }

        [Fact]
        public void DeleteSymbolTakesTheNameAsALikePattern()
        {
            database.InsertSymbol(new Symbol("EURUSD", true, true));
            database.InsertSymbol(new Symbol("EURGBP", true, true));
            database.InsertSymbol(new Symbol("GBPUSD", true, true));

            // The argument is matched as a LIKE pattern, so EUR% removes both EUR symbols and
            // leaves GBPUSD.
            Assert.True(database.DeleteSymbol("EUR%"));
            Assert.Equal("GBPUSD", database.Symbols.Single().Name);
        }
    }
}
