namespace AddInFramework
{
    /// <summary>
    /// Set of options for placing trading orders
    /// </summary>
    public enum ExpiryType
    {
        EOD,    //End Of Day
        GTC     //Good Till Canceled
    }

    /// <summary>
    /// Events fired when connection status changed to connected
    /// </summary>
    /// <param name="broker">a source where event raised</param>
    public delegate void ConnectedEventHandler(IBroker broker);

    /// <summary>
    /// Events fired when connection status changed to disconnected
    /// </summary>
    /// <param name="broker">a source wher event raised</param>
    public delegate void DisconnectedEventHandler(IBroker broker);

    /// <summary>
    /// Events fired when instrument current price changed
    /// </summary>
    /// <param name="instrument">obj where event raised</param>
    public delegate void PriceChangedEventHandler(IInstrument instrument);
    
    /// <summary>
    /// Raised with a broker and a message when that broker needs to reconnect; the message is
    /// passed through as text.
    /// </summary>
    public delegate void ReconnectEventHandler(IBroker broker, string message);

    /// <summary>
    /// Events which occured when an Add-In class want to know about some good news
    /// </summary>
    /// <param name="broker">Broker that raised the event</param>
    /// <param name="message">Interesting information</param>
    public delegate void InfoEventHandler(IBroker broker, string message);

    /// <summary>
    /// Carries the same arguments as IBroker.ShowChart, so a handler can forward a chart request
    /// unchanged.
    /// </summary>
    public delegate void ShowChartEventHandler(IBroker broker, string symbol, ChartType chartType, ChartPeriodicity periodicity, string taFunctions);
}
