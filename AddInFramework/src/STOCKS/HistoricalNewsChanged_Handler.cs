/*
 * Callback type delivering a broker's list of historical stock news items.
 */
using System.Collections.Generic;

namespace AddInFramework.STOCKS
{
    public delegate void HistoricalNewsChanged_Handler(IBroker sender, List<IStocksHistoricalNewsItem> news);
}
