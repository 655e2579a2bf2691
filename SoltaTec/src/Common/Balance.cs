/*
 * Keeps an account's margin figures. The owner sets posted margin, realized and unrealized profit,
 * open position and margin factor through the internal setters, then calls Recalculate.
 * Recalculate derives the margin balance and available buying power and raises Changed.
 * MarginBalance and AvailableBP keep their last computed values until the next Recalculate.
 */
using System;
using AddInFramework.FOREX;

namespace SoltaTec.Common
{
    internal class Balance : IForexBalance
    {
        public event EventHandler Changed;

        private decimal _PostedMargin, _RealizedProfit, _OpenPosition, _UnrealizedProfit,
                        _MarginBalance, _AvailableBP,
                        _MarginFactor;


        public decimal PostedMargin
        {
            get { return _PostedMargin; }
            internal set { _PostedMargin = value; }
        }
        public decimal RealizedProfit
        {
            get { return _RealizedProfit; }
            internal set { _RealizedProfit = value; }
        }
        public decimal OpenPosition
        {
            get { return _OpenPosition; }
            internal set { _OpenPosition = value; }
        }
        public decimal UnrealizedProfit
        {
            get { return _UnrealizedProfit; }
            internal set { _UnrealizedProfit = value; }
        }
        public decimal MarginBalance { get { return _MarginBalance; } }
        public decimal AvailableBP { get { return _AvailableBP; } }
        /// <summary>
        /// Combines the AvailableBP from the last Recalculate with the current OpenPosition, so it
        /// follows OpenPosition at once.
        /// </summary>
        public decimal MaxDeal { get { return _AvailableBP - _OpenPosition; } }
        public decimal MarginFactor
        {
            get { return _MarginFactor; }
            internal set { _MarginFactor = value; }
        }

        internal void Recalculate()
        {
            _MarginBalance = _PostedMargin + _RealizedProfit + _UnrealizedProfit;
            // The margin factor acts as a percentage. A balance of 1000 with a factor of 2 gives
            // 1000 / 2 * 100 = 50000, and a zero factor throws DivideByZeroException.
            _AvailableBP = _MarginBalance / _MarginFactor * 100;

            if (Changed != null)
                Changed(this, null);
        }
    }
}
