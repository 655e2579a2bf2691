/*
 * Holds one index quote: its symbol, name, date and open, high, low, previous close and last
 * prices. Callers read it through IForexIndicesItem, and only code inside the assembly can set it.
 */
using System;
using AddInFramework.FOREX;

namespace SoltaTec.Common
{
    internal class IndicesItem : IForexIndicesItem
    {
        /// <summary>
        /// The strings start empty and the date starts at DateTime.MinValue, so an item read before
        /// it is filled returns no nulls.
        /// </summary>
        private string _Symbol = string.Empty,
                       _Name = string.Empty;
        private DateTime _Date = DateTime.MinValue;

        public string Symbol
        {
            get { return _Symbol; }
            internal set { _Symbol = value; }
        }
        public decimal Open { get; internal set; }
        public decimal High { get; internal set; }
        public decimal Low { get; internal set; }
        public decimal PreviousClose { get; internal set; }
        public decimal Last { get; internal set; }
        public string Name
        {
            get { return _Name; }
            internal set { _Name = value; }
        }
        public DateTime Date
        {
            get { return _Date; }
            internal set { _Date = value; }
        }
    }
}
