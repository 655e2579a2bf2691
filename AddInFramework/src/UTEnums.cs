/*
 * Names the actions hotkeys can trigger, split into non-trading ones (chart periods, windows,
 * refresh, insert/delete) and trading order actions. IApplication maps key events to these values,
 * and IBroker carries them out through DoAction and DoTradingAction.
 */
namespace AddInFramework
{
    /// <summary>
    /// Non Trading actions asociated with hotkeys
    /// </summary>
    public enum HotKeysAction
    {
        None,
        Chart1Minute,
        Chart5Minute,
        Chart15Minute,
        Chart30Minute,
        Chart1Hour,
        Chart1Day,
        Chart1Week,
        Chart1Month,
        ShowHelp,
        ShowPrintTape,
        Refresh,
        ShowNews,
        ShowHistoricalNews,
        ShowLevelII,
        ShowOptionChain,
        ShowWatchList,
        Insert,
        Delete,
        ShowOrders,
        ShowPositions,
        ShowCreateOrder,
        ShowConditionalOrder,
        ShowChart
    }

    /// <summary>
    /// Trading actions asociated with hotkeys
    /// </summary>
    public enum TradingHotKeysAction
    {
        /// <summary>
        /// None is the zero value, so an unset field of either enum means no action.
        /// </summary>
        None,
        BuyMarket,
        BuyLimit,
        BuyStopMarket,
        BuyStopLimit,
        SellMarket,
        SellLimit,
        SellStopMarket,
        SellStopLimit
    }
}
