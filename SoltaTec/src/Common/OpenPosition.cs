/*
 * Holds one forex position's lots, average price, limit, stop loss and USD amount, and recomputes
 * profit/loss and pips whenever its instrument raises PriceChanged, then raises Changed. The
 * constructor subscribes to the instrument and Dispose unsubscribes, so an undisposed position
 * keeps receiving price updates. ClosePosition places opposite orders in chunks capped by the
 * instrument's limit and merges their replies into one response.
 */
using System;
using AddInFramework;
using AddInFramework.FOREX;

namespace SoltaTec.Common
{
    internal class OpenPosition : IForexOpenPosition, IDisposable
    {
        #region members

        #region public members

        private readonly Instrument _Instrument;

        public event EventHandler Changed;
        /// <summary>
        /// _Pips and _ProfitLoss are written only by Recalculate; the other values come in through
        /// the internal setters.
        /// </summary>
        private decimal _Pips;
        private decimal _ProfitLoss;
        /// <summary>
        /// The sign of _Lots sets direction: Recalculate and ClosePosition treat values above zero
        /// as long and all others as short.
        /// </summary>
        private decimal _Lots;
        private decimal _AvPrice;
        private decimal _Limit;
        private decimal _StopLoss;
        private decimal _AmountUSD;

        #region Implementation of IOpenPosition

        public IForexInstrument Instrument
        {
            get { return _Instrument; }
        }

        public decimal Pips
        {
            get { return _Pips; }
        }

        public decimal ProfitLoss
        {
            get { return _ProfitLoss; }
        }

        public decimal Lots
        {
            get { return _Lots; }
            internal set { _Lots = value; }
        }

        public decimal AvPrice
        {
            get { return _AvPrice; }
            internal set { _AvPrice = value; }
        }

        public decimal Limit
        {
            get { return _Limit; }
            internal set { _Limit = value; }
        }

        public decimal StopLoss
        {
            get { return _StopLoss; }
            internal set { _StopLoss = value; }
        }

        public decimal AmountUSD
        {
            get { return _AmountUSD; }
            internal set { _AmountUSD = value; }
        }

        public IActionResponse ClosePosition(bool showPosition)
        {
            ActionResponse retVal = new ActionResponse();
            // Example: MaxLotCount 10 and LotSize 1000 give 10000, so Lots of -25000 becomes Buy
            // orders of 10000, 10000 and 5000.
            decimal maxAllowedLot = _Instrument.MaxLotCount*_Instrument.LotSize;
            decimal lot = Math.Abs(_Lots);
            string message = string.Empty;
            bool success=true;
            // With zero lots the loop never runs, and a fresh ActionResponse with an empty message
            // is returned.
            while (lot > 0)
            {
                decimal reqLot = lot>maxAllowedLot ? maxAllowedLot : lot;
                if (_Lots > 0)
                    retVal = (ActionResponse) _Instrument.Sell(reqLot, showPosition);
                else
                    retVal = (ActionResponse) _Instrument.Buy(Math.Abs(reqLot), showPosition);
                string tmpMessage;
                // A successful reply that splits on '>' and newline into exactly five parts is
                // shortened: part 1 is dropped and the first two characters of parts 2 to 4 are
                // cut.
                string[] replyParts = retVal.Message.Split(new[] {'>', '\n'});
                if (retVal.Success)
                {
                    if (replyParts.Length == 5)
                    {
                        tmpMessage = replyParts[0] + " "; // id
                        // close
                        tmpMessage += replyParts[2].Substring(2) + " ";
                        // p.&l.
                        tmpMessage += replyParts[3].Substring(2) + " ";
                        // av price
                        tmpMessage += replyParts[4].Substring(2);
                    }
                    else
                        tmpMessage = _Instrument.Symbol + " Position closed.";
                }
                else
                    tmpMessage = _Instrument.Symbol +" "+ retVal.Message;
                // Any failed chunk makes the overall result fail, but the loop still sends the
                // remaining chunks.
                success &= retVal.Success;
                message += (message == string.Empty ? "" : "\n")+ tmpMessage;
                lot -= reqLot;
            }
            // The returned object is the last chunk's response, with its Success and Message
            // overwritten by the combined values.
            retVal.Success = success;
            retVal.Message = message;
            return retVal;
        }

        #endregion

        #endregion

        #endregion

        public OpenPosition(Instrument instrument)
        {
            _Instrument = instrument;
            _Instrument.PriceChanged+=new PriceChangedEventHandler(_Instrument_OnPriceChanged);
        }

        // copy-constructor
        public OpenPosition Clone()
        {
            OpenPosition retVal = new OpenPosition(_Instrument)
                                      {
                                          AmountUSD = _AmountUSD, 
                                          AvPrice = _AvPrice, 
                                          Limit = _Limit,
                                          Lots = _Lots, 
                                          StopLoss = _StopLoss
                                      };
            // ProfitLoss and Pips cannot be set in the initializer, so Recalculate fills them from
            // the copied values.
            retVal.Recalculate();
            return retVal;
        }

        public void Dispose()
        {
            // Removing a newly built delegate works because delegate equality compares target and
            // method.
            _Instrument.PriceChanged -= new PriceChangedEventHandler(_Instrument_OnPriceChanged);
        }

        #region private members

        #region events processing

        /// <summary>
        /// Instrument onpricechange event processing
        /// </summary>
        /// <param name="sender"></param>
        private void _Instrument_OnPriceChanged(IInstrument sender)
        {
            Recalculate();
        }

        #endregion

        #region helper methods

        internal void Recalculate()
        {
            // A long position is valued at Bid and a short one at Ask. Example: long 2 lots,
            // AvPrice 1.2000 and Bid 1.2050 give 0.0050, so ProfitLoss is 0.0050 × 2 ×
            // USDPipValue(true).
            var priceDif= _Lots > 0
                             ? _Instrument.Bid - _AvPrice
                             : _AvPrice -_Instrument.Ask;

            // USDPipValue receives whether the position is long.
            _ProfitLoss = priceDif * Math.Abs(_Lots)*_Instrument.USDPipValue(_Lots>0);
            // Pips does not depend on lot size, so with zero lots it can be nonzero while
            // ProfitLoss is zero.
            _Pips = priceDif*_Instrument.Point;
            // raise changed event
            if (Changed != null)
                Changed(this, null);
        }

        #endregion

        #endregion
    }
}
