using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace AddInFramework
{
    #region AddInFramework
    public interface IAddIn
    {
        event EventHandler OnClose;

        string AddInName { get; }

        Version Version { get; }

        /// <summary>
        /// State is handed back to AddInStartup on a later start, so it should hold everything the
        /// add-in needs to restore itself.
        /// </summary>
        IEnumerable<UTParameter> State { get; }

        void AddInStartup(IApplication application,IEnumerable<UTParameter> state);

        /// <summary>
        /// AddIn Shutdown
        /// </summary>
        void AddInShutdown();
    }

    /// <summary>
    /// State of opened forms in different brokers
    /// </summary>
    public interface IUTForm
    {
        Guid GUID { get; }
        string Type { get; }        
        IEnumerable<UTParameter> State { get; }
    }

    /// <summary>
    /// Parameters for brokers
    /// </summary>
    public class UTParameter
    {
        /// <summary>
        /// Public fields with no checks; the parameterless constructor starts both as empty
        /// strings, while the other constructor stores whatever is passed, null included.
        /// </summary>
        public string Key;
        public string Value;

        public UTParameter()
        {
            this.Key = String.Empty;
            this.Value = String.Empty;
        }

        public UTParameter(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }
    }
    #endregion

    #region Interfaces
    public interface IApplication
    {
        IWin32Window ApplicationMainForm { get; }
        ISetting Settings { get; }

        /// <summary>
        /// Check if connection to internet is OK
        /// </summary>
        bool IsInternetConnectionAvailable { get; }

        /// <summary>
        /// Keyed by broker GUID, so each connected broker appears once.
        /// </summary>
        Dictionary<Guid, IBroker> ConnectedBrokers { get; } 
		void LoadBrokerAsync(string brokerAssembly);
		/// <summary>
		/// This overload also takes credentials and a workspace string for the broker being loaded.
		/// </summary>
		void LoadBrokerAsync(string brokerAssembly, XmlElement brokerCredentials, string brokerWorkspace);
        IBroker CreateBroker(string brokerName);

        event ConnectedEventHandler BrokerConnected;
        event DisconnectedEventHandler BrokerDisconnected;

        /// <summary>
        /// Maps a key press to a non-trading action; HotKeysAction.None is available for a key with
        /// no binding.
        /// </summary>
        HotKeysAction GetActionByHotKey(KeyEventArgs keyEventArgs);
        TradingHotKeysAction GetTradingActionByHotKey(KeyEventArgs keyEventArgs);

        void ShowWatchList();

        void ShowHotKeysSettings();

        void ShowVendorMessage(string message);
    }

    /// <summary>
    /// Broker connection statuses
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnected,   //Broker not connected
        Connecting,     //Broker connecting
        Connected       //Broker connected
    }

    /// <summary>
    /// Broker connection error
    /// </summary>
    public enum ConnectionError
    { 
        None,   //Broker connnected with no errors
        /// <summary>
        /// Per the enum's own notes, this value and ServerDisconected apply only to brokers older
        /// than version 2.0.
        /// </summary>
        InvalidUserNameAndPassword,  //User name or password is wrong (brokers version prior 2.0)
        ServerDisconected        //Server disconnected (brokers version prior 2.0)
    }

    /// <summary>
    /// Broker modes                     
    /// </summary>
    public enum AccountType
    {
        Demo,           //Demo
        LiveUs,          //Live
        LiveUk          //Live UK
    }

    /// <summary>
    /// Broker 
    /// </summary>
    public interface IBroker:IDisposable
    {
        event EventHandler OrdersChanged;

        event EventHandler ConnectionStatusChanged;

        event EventHandler BalanceChanged;

        event EventHandler OpenPositionsChanged;

        event EventHandler TransactionsChanged;                     

        event ReconnectEventHandler NeedReconnect;

        event EventHandler SubscriptionChanged;         
        
        //Broker name
        string Name { get; }

        //Broker name with version and build number
        string FullName { get; }

        //broker login name
        string LoginName { get; }

        //Connection Status
        ConnectionStatus ConnectionStatus { get; }

        //Connection error
        ConnectionError ConnectionError { get;}


        //Account
        AccountType AccountType { get; }

        //Broker version
        Version Version { get; }
                    
        //Balance Currency
        string BaseCurrency { get; }

        //Application manager
        IApplication ApplicationManager { get; }

        /// <summary>
        /// DefaultPeriodicity is meant to be one of AvailablePeriodicities;
        /// ChartPeriodicity.Default is -1 and is not a real bar size.
        /// </summary>
        IEnumerable<ChartPeriodicity> AvailablePeriodicities { get; }
        ChartPeriodicity DefaultPeriodicity { get; }

        IEnumerable<IHistoricData> GetHistoricData(string symbol, ChartPeriodicity periodicity);
        /// <summary>
        /// Overload that limits the history by a start time.
        /// </summary>
        IEnumerable<IHistoricData> GetHistoricData(string symbol, ChartPeriodicity periodicity, DateTime after);    
        #region Methods
        IInstrument GetInstrument(string symbol);
        IEnumerable<string> GetSubscribedInstrumentNames();
        bool IsSymbolAvailable(string symbol);        
        bool IsStreamingEnabled();
        /// <summary>
        /// Price and quantity go with a trading hotkey action; for market actions the price may
        /// carry no meaning.
        /// </summary>
        IActionResponse DoTradingAction(decimal price, decimal quantity, IInstrument instrument, ExpiryType expiryTypes, TradingHotKeysAction action);
        void DoAction(IInstrument instrument, HotKeysAction action);
        event InfoEventHandler OnInformation;

        event ShowChartEventHandler OnShowChart;        
        #endregion
        #region Properties
        Guid GUID { get; }

        /// <summary>
        /// Доступные формы и номера сериалов для них.
        /// </summary>
        Dictionary<string, int> AvailableForms { get; }

        IActionResponse Connect();
        IActionResponse Connect(XmlElement credentials);
        IActionResponse Reconnect();
        void Disconnect();

        /// <summary>
        /// Failure is returned in IActionResponse rather than thrown, so callers should check
        /// Success.
        /// </summary>
        IActionResponse ShowForm(string formName, IEnumerable<UTParameter> settings);

        void ShowChart(string symbol, ChartType chartType, ChartPeriodicity periodicity, string taFunctions);

        string GetWorkSpace();
        void ShowWorkSpace();
        void HideWorkSpace();
        void ClearWorkSpace();

        //Server time
        DateTime Now { get; }
        #endregion
    }

    /// <summary>
    /// Common result of broker actions: Success, a Message for the user, and Params as a free
    /// string.
    /// </summary>
    public interface IActionResponse
    {
        bool Success { get; }
        string Message { get; }
        string Params { get;}
    }

    /// <summary>
    /// InstrumentBase class provides basic information about instrument. All other instruments should derive from this class
    /// </summary>
    public interface IInstrument : IDisposable
    {
        event PriceChangedEventHandler PriceChanged;
        //Instrument broker
        IBroker Broker { get; }

        /// <summary>
        /// Symbol which uniqually identifies instrument
        /// </summary>
        string Symbol { get; }

        /// <summary>
        /// Ask price
        /// </summary>
        decimal Ask { get; }

        /// <summary>
        /// Bid price
        /// </summary>
        decimal Bid { get; }

        /// <summary>
        /// Last price
        /// </summary>
        decimal LastPrice { get; }

        /// <summary>
        /// Day high price
        /// </summary>
        decimal High { get; }

        /// <summary>
        /// Day low price
        /// </summary>
        decimal Low { get; }

        /// <summary>
        /// Is ask price up or down
        /// </summary>
        bool AskUp { get;}

        /// <summary>
        /// Is bif price up or down
        /// </summary>
        bool BidUp { get; }

        /// <summary>
        /// Is ask price changed
        /// </summary>
        bool AskChanged { get; }

        /// <summary>
        /// Is bit price changed
        /// </summary>
        bool BidChanged { get; }

        /// <summary>
        /// Quantity of the decimal places in symbol            
        /// </summary>
        int DecimalPlaces { get; }

        /// <summary>
        /// Smallest price step of the instrument; Spread is the gap between Ask and Bid.
        /// </summary>
        decimal Point { get; }

        decimal Spread { get; }

        decimal LotSize { get; }

        /// <summary>
        /// MaxLotCount is a whole number while MinLotCount is decimal, so fractional lots appear
        /// only at the lower bound.
        /// </summary>
        int MaxLotCount { get; }

        decimal MinLotCount { get; }

        IEnumerable<IHistoricData> GetHistoricData(ChartPeriodicity periodicity);
        IEnumerable<IHistoricData> GetHistoricData(ChartPeriodicity periodicity, DateTime after);
    }

    public interface ISetting
    {
        bool ConfirmMessage { get;}
        decimal DefaultStop { get; }
        decimal DefaultLimit { get; }
        int UpdateInterval { get; }
        int DefaultOrderType { get; }
        bool AutoSaveWorkspace { get; }
    }

    public interface ITransaction
    {
        string Symbol { get; }
        BuySellMode BuySell { get; }
        decimal Lots { get; }
        decimal Price { get; }
        DateTime Date { get; }
    }

    public interface IHistoricData
    {
        DateTime Date { get; }
        double Open { get; }
        double High { get; }
        double Low { get; }
        double Close { get; }
        double Volume { get; }
    }

    public interface IRSS2Item
    {
        string Title { get; }
        string Description { get; }
        string Category { get; }
        DateTime pubDate { get; }
        string publisher { get; }
        string publisherTitle { get; }
        string publisherEmail { get; }
    }

    /// <summary>
    /// Buy or sell
    /// </summary>
    public enum BuySellMode
    { 
        Buy,
        Sell
    }

    public enum ForexOrderType
    { 
        Single,
        OCO,
        IfThen,
        IfThenOCO
    }
    public enum OrderBasis
    { 
        Limit,
        Stop
    }

    public enum ChartType
    { 
        Candle,
        Line,
        Stick        
    }

    public enum ChartPeriodicity
    {
        /// <summary>
        /// Default is -1 so that Minute starts at zero and the real periodicities count from 0 to
        /// 7.
        /// </summary>
        Default = -1,
        Minute,
        Minutes5,
        Minutes15,
        Minutes30,
        Hour,
        Day,
        Week,
        Month
    }

    
    #endregion
}
