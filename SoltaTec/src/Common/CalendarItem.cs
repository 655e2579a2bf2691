using AddInFramework.FOREX;

namespace SoltaTec.Common
{
    /// <summary>
    /// One event of the economic calendar; Date is the feed's "date time" text.
    /// </summary>
    internal class CalendarItem : IForexCalendarItem
    {
        public string Date { get; internal set; }
        public string Country { get; internal set; }
        public string Indicator { get; internal set; }
        public string Period { get; internal set; }
        public string Previous { get; internal set; }
        public string Forecast { get; internal set; }
    }
}
