using System;
using AddInFramework;

namespace SoltaTec.Common
{
    /// <summary>
    /// One deal of the deal blotter. Lots are in lots (units divided by the pair's trade size).
    /// </summary>
    internal class Transaction : ITransaction
    {
        public string Symbol { get; internal set; }
        public BuySellMode BuySell { get; internal set; }
        public decimal Lots { get; internal set; }
        public decimal Price { get; internal set; }
        public DateTime Date { get; internal set; }
    }
}
