/*
 * Sets up the data source behind the instrument grid. Each instance owns its own ForexDB and a
 * Broker built from the application object. The constructor wires their change events to its
 * handlers, opens the database, loads settings and then fills the grid from the subscribed
 * symbols.
 */
using System;
using JalnoRex;
using JalnoRex.ORM;
using SoltaTec;

public sealed partial class InstrumentNameSource
{
    #region vars
    EventHandler symbolsChangedHandler;
    EventHandler loadListChangedHandler;
    EventHandler viewListChangedHandler;
    EventHandler connectionStatusHandler;
    EventHandler<PriceChangedEventArgs> priceChangedHandler;
    EventHandler subscriptionChangedHandler;
    EventHandler symbolsRefreshHandler;
    EventHandler errorHandler;
    EventHandler stateChangedHandler;

    bool isLoaded;
    internal bool isConnected;
    bool isBusy;

    /// <summary>
    /// Created during field initialization, before the constructor body runs, so events can be
    /// subscribed before Open is called.
    /// </summary>
    private readonly ForexDB database = new ForexDB();
    private readonly Broker broker = new Broker(LogPathConfigurator.GetApplication());
    private bool autoConnect = true;
    #endregion

    public InstrumentNameSource()
    {
        //Events of database
        database.SymbolsChanged += new EventHandler(this.OnForexDBSymbolsChanged);
        database.LoadListChanged += new EventHandler(this.OnForexDBLoadListChanged);
        database.ViewListChanged += new EventHandler(this.OnForexDBViewListChanged);

        //Events of broker
        broker.ConnectionStatusChanged += new EventHandler(this.OnJalnoRexBrokerConnectionStatusChanged);
        broker.SubscriptionChanged += new EventHandler(this.OnJalnoRexBrokerSubstcriptionChanged);

        //open database
        database.Open();

        // Runs after the database is open and both event sources are wired, so change events
        // raised while settings load or the grid fills reach the handlers above.
        LoadSettings();

        InitializeApplicationGridBySubcribedSymbols();
    }
}
