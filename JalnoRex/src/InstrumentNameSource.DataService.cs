using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using AddInFramework;
using JalnoRex;
using JalnoRex.ORM;

public sealed partial class InstrumentNameSource
{
    #region vars
    /// <summary>The broker instruments whose ticks are taken; the broker makes new ones on every (re)start of its rate stream.</summary>
    readonly List<IInstrument> hookedInstruments = new List<IInstrument>();
    #endregion

    #region handlers
    public void AddConnectionStatusHandler(EventHandler handler)
    {
        connectionStatusHandler += handler;
    }

    public void AddViewListHandler(EventHandler handler)
    {
        viewListChangedHandler += handler;
    }

    public void AddSubscriptionHandler(EventHandler handler)
    {
        subscriptionChangedHandler += handler;
    }

    public void AddSymbolsHandler(EventHandler handler)
    {
        symbolsChangedHandler += handler;
    }

    public void AddLoadListHandler(EventHandler handler)
    {
        loadListChangedHandler += handler;
    }

    public void AddSymbolsRefreshHandler(EventHandler handler)
    {
        symbolsRefreshHandler += handler;
    }

    public void AddPriceHandler(EventHandler<PriceChangedEventArgs> handler)
    {
        priceChangedHandler += handler;
    }

    public void AddStateHandler(EventHandler handler)
    {
        stateChangedHandler += handler;
    }

    void Raise(EventHandler handler, EventArgs e)
    {
        if (handler != null)
            handler(this, e);
    }
    #endregion

    #region relays
    void OnForexDBSymbolsChanged(object sender, EventArgs e)
    {
        // A new symbol gets its ticks hooked.
        InitializeApplicationGridBySubcribedSymbols();
        Raise(symbolsChangedHandler, e);
    }

    void OnForexDBLoadListChanged(object sender, EventArgs e)
    {
        Raise(loadListChangedHandler, e);
    }

    void OnForexDBViewListChanged(object sender, EventArgs e)
    {
        Raise(viewListChangedHandler, e);
    }

    /// <summary>Runs on the broker's connect thread; the broker passes null args.</summary>
    void OnJalnoRexBrokerConnectionStatusChanged(object sender, EventArgs e)
    {
        isConnected = broker.ConnectionStatus == ConnectionStatus.Connected;
        InitializeApplicationGridBySubcribedSymbols();
        Raise(connectionStatusHandler, EventArgs.Empty);
        Raise(stateChangedHandler, EventArgs.Empty);
    }

    void OnJalnoRexBrokerSubstcriptionChanged(object sender, EventArgs e)
    {
        InitializeApplicationGridBySubcribedSymbols();
        Raise(subscriptionChangedHandler, e);
    }

    /// <summary>A tick of a database symbol: shown (grid, price server) and stored.</summary>
    void OnBrokerInstrumentPriceChanged(IInstrument instrument)
    {
        SymbolRate rate = new SymbolRate();
        rate.Symbol = instrument.Symbol;
        rate.Moment = DateTime.Now;
        rate.Bid = instrument.Bid;
        rate.Ask = instrument.Ask;
        rate.High = instrument.High;
        rate.Low = instrument.Low;
        rate.MinLot = instrument.MinLotCount;
        rate.MaxLot = instrument.MaxLotCount;
        rate.LotSize = instrument.LotSize;
        rate.Spread = instrument.Spread;
        rate.DecimalPlaces = instrument.DecimalPlaces;

        EventHandler<PriceChangedEventArgs> handler = priceChangedHandler;
        if (handler != null)
            handler(this, new PriceChangedEventArgs(rate));

        if (!JalnoRex.Settings.Default.GeneralNoWriteToDB)
            database.InsertRate(rate);
    }
    #endregion

    #region state
    /// <summary>Always true: the broker is built with this object.</summary>
    public bool IsBrokerInitialized()
    {
        return broker != null;
    }

    public bool IsBrokerConnected()
    {
        return isConnected;
    }

    public bool IsBrokerSubscribed()
    {
        return SubscribedInstruments.Any();
    }

    /// <summary>The database: symbols, their Load and View flags, the rates.</summary>
    internal ForexDB GetDatabase()
    {
        return database;
    }

    /// <summary>Switches whether the symbol's ticks are recorded.</summary>
    public bool SetLoad(string symbolName, bool load)
    {
        return database.SetLoad(symbolName, load);
    }

    /// <summary>Switches whether the price server sends the symbol's ticks to its clients.</summary>
    public bool SetView(string symbolName, bool view)
    {
        return database.SetView(symbolName, view);
    }

    /// <summary>The broker's subscribed symbol names.</summary>
    public IEnumerable<string> GetSymbolNames()
    {
        return SubscribedInstruments;
    }

    /// <summary>The symbols in the database.</summary>
    public IEnumerable<Symbol> GetSymbols()
    {
        return database.Symbols;
    }
    #endregion

    #region connection
    /// <summary>Connects through the broker's own login dialog; throws when not connected.</summary>
    public void ConnectDefault()
    {
        CheckResponse(broker.Connect());
    }

    /// <summary>Connects with the given login; throws when not connected.</summary>
    public void Connect(string userName, string password, AccountType accountType)
    {
        XmlDocument document = new XmlDocument();
        XmlElement credentials = document.CreateElement("Credentials");
        credentials.AppendChild(document.CreateElement("Login")).InnerText = userName;
        credentials.AppendChild(document.CreateElement("Password")).InnerText = password;
        credentials.AppendChild(document.CreateElement("Account")).InnerText = ((int)accountType).ToString(CultureInfo.InvariantCulture);
        CheckResponse(broker.Connect(credentials));
    }

    static void CheckResponse(IActionResponse response)
    {
        if (!response.Success)
            throw new InvalidOperationException(response.Message);
    }
    #endregion

    #region start
    /// <summary>The start-up maintenance of the settings, then the ticks of the database symbols are taken.</summary>
    public void Start()
    {
        JalnoRex.Settings settings = JalnoRex.Settings.Default;
        if (settings.StartupClearDB)
        {
            database.RemoveAllRates();
            database.RemoveAllSymbols();
        }
        else if (settings.StartupRemoveRates)
            database.RemoveAllRates();
        else if (settings.StartupRemoveOldRates)
            database.RemoveOldRates(DateTime.Now.AddDays(-settings.StartupRemoveOlder));

        if (settings.StartupCompressDB)
            database.CompactDatabase();

        InitializeApplicationGridBySubcribedSymbols();
    }

    void LoadSettings()
    {
        // An empty path keeps the database shipped beside the program.
        string path = JalnoRex.Settings.Default.GeneralDatabasePath;
        if (!String.IsNullOrEmpty(path))
            database.DataBasePath = path;
    }

    /// <summary>
    /// Once connected, hooks the ticks of the broker instrument of each database symbol, then
    /// tells the grid to refresh its rows.
    /// </summary>
    void InitializeApplicationGridBySubcribedSymbols()
    {
        lock (hookedInstruments)
        {
            foreach (IInstrument instrument in hookedInstruments)
                instrument.PriceChanged -= new PriceChangedEventHandler(this.OnBrokerInstrumentPriceChanged);
            hookedInstruments.Clear();

            if (isConnected)
                foreach (Symbol symbol in database.Symbols)
                {
                    IInstrument instrument = broker.GetInstrument(symbol.Name);
                    if (instrument == null)
                        continue;
                    instrument.PriceChanged += new PriceChangedEventHandler(this.OnBrokerInstrumentPriceChanged);
                    hookedInstruments.Add(instrument);
                }
        }

        Raise(symbolsRefreshHandler, EventArgs.Empty);
    }
    #endregion
}
