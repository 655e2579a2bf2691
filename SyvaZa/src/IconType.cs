/*
 * Lists the icon slots a theme fills, each used by its int value as an index into Icon16;
 * reordering members shifts those indices.
 */
namespace SyvaZa
{
    public enum IconType
    {
        AccountInfo,
        Balance,
        Positions,
        PendingOrders,
        Transactions,
        WatchList,
        TradingPanel,
        EconomicCalendar,
        Indices,
        StreamingNews,
        HistoricNews,
        FxMarketReports,
        PairSettings,
        Reconnect,
        Help,
        Close
    }
}
