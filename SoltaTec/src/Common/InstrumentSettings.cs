namespace SoltaTec.Common
{
    /// <summary>
    /// Per-pair settings of the account (GetPairSettings): trade and order sizes in units, default
    /// and maximum lots, and pip distances.
    /// </summary>
    internal class InstrumentSettings
    {
        public string Symbol { get; set; }
        public int TradeSize { get; set; }
        public int OrderSize { get; set; }
        public int DefaultTradelots { get; set; }
        public int DefaultOrderLots { get; set; }
        public int MaxTradeLots { get; set; }
        public int CancelOrderPips { get; set; }
        public int MaxOrderPips { get; set; }
        public int MaxOrderLots { get; set; }
        public int PipDifference { get; set; }
    }
}
