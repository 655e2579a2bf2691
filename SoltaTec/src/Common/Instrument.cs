/*
 * Holds one currency pair's live quote for a broker and passes trade and history requests on to
 * that broker. ChangePrice is the entry point for new quotes: under a lock it records which side
 * moved and in what direction, stores the new prices, widens the high/low range and then raises
 * PriceChanged. The direction and change flags describe only the most recent ChangePrice call.
 * Buy, Sell and GetHistoricData check that the broker is connected, then forward the stored
 * symbol. Failures come back as a failed response or an empty list rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using AddInFramework;
using AddInFramework.FOREX;

namespace SoltaTec.Common
{
    internal class Instrument : IForexInstrument
    {
        #region Fields

        /// <summary>
        /// Owning broker, used for trading, connection checks and looking up cross rates in
        /// USDPipValue; the Buy, Sell and history methods also allow it to be null.
        /// </summary>
        private readonly Broker _broker;
        private string _symbol = string.Empty;

        /// <summary>
        /// Current quote and session range; only ChangePrice keeps them consistent with each other,
        /// while the internal setters write each one alone.
        /// </summary>
        private decimal _ask;
        private decimal _bid;
        private decimal _high;
        private decimal _low;
        #endregion

        /// <summary>
        /// Direction of the last change on each side; they keep their previous value when a
        /// ChangePrice call leaves that side unchanged.
        /// </summary>
        private bool _askUp;
        private bool _bidUp;
        /// <summary>
        /// True only if the latest ChangePrice call moved that side, so an update with the same ask
        /// resets _askChanged to false.
        /// </summary>
        private bool _askChanged, _bidChanged;

        #region Constructors
        /// <summary>
        /// Leaves the symbol empty and all prices at zero until they are set through the internal
        /// setters or ChangePrice.
        /// </summary>
        public Instrument(Broker broker)
        {
            this._broker = broker;
        }

        public Instrument(Broker broker, string symbol, decimal ask, decimal bid, decimal high, decimal low)
        {
            this._broker = broker;
            this._symbol = symbol;
            this._ask = ask;
            this._bid = bid;
            this._high = high;
            this._low = low;
        }
        #endregion

        internal string Key { get; set; }

        /// <summary>
        /// Locks on the instance so two concurrent quotes cannot mix their flags and prices. The
        /// comparisons run before the fields are overwritten because they need the old values.
        /// </summary>
        internal void ChangePrice(decimal ask, decimal bid)
        {
            lock (this)
            {
                _askChanged = this._ask != ask;
                _bidChanged = this._bid != bid;

                // Direction is updated only on a real change, so an unchanged side keeps showing
                // its last movement.
                if (_askChanged)
                    _askUp = this._ask < ask;

                if (_bidChanged)
                    _bidUp = this._bid < bid;
                    

                this._ask = ask;
                this._bid = bid;

                // The low follows the bid and the high follows the ask; for example, a low of
                // 1.2000 and a new bid of 1.1995 give a low of 1.1995.
                if (bid < this._low)
                    this._low = bid;
                if (ask > this._high)
                    this._high = ask;
            }

            // The event is raised outside the lock so handlers that read this instrument cannot
            // block other price updates. The handlers are read once, so one removed after that
            // read can still run this time.
            PriceChangedEventHandler handler = PriceChanged;
            if (handler != null)
                handler(this);
        }
        #region IForexInstrument Members

        public decimal Point
        {
            get;
            internal set;
        }

        #endregion
        #region Deriver
        public decimal Spread
        {
            // Multiplies the raw price gap by Point, for example (1.2003 - 1.2000) * 10000 = 3
            // when Point is 10000.
            get { return (Ask - Bid) * Point; }
        }

        /// <summary>
        /// Converts one unit of the counter currency into USD, using the bid for a buy and the ask
        /// for a sell; it falls back to 1 when no USD pair is found.
        /// </summary>
        public decimal USDPipValue(bool buyPosition)
        {
            // Expects a symbol shaped like "EUR/JPY", where the text after the four-character
            // "XXX/" prefix is the counter currency, here "JPY".
            string counter = Symbol.Substring(4);

            if (counter == "USD")
                return 1.0m;

            // search counter in USD/counter
            IInstrument i = _broker.GetInstrument(string.Format("USD/{0}", counter));
            // For a USD/counter pair the rate is inverted; for example, a USD/JPY bid of 150 gives
            // 1/150 for a buy.
            if (i != null)
                return 1.0m / (buyPosition ? i.Bid : i.Ask);

            // search counter in counter/USD
            i = _broker.GetInstrument(string.Format("{0}/USD", counter));
            // For a counter/USD pair the quote is already expressed in USD and is returned as it
            // is.
            if (i != null)
                return (buyPosition ? i.Bid : i.Ask);

            return 1.0m;
        }

        public int DecimalPlaces
        {
            get;
            internal set;
        }
        #endregion

        #region IInstrument Members
        public event PriceChangedEventHandler PriceChanged;

        public IBroker Broker
        {
            get { return _broker; }
        }

        public string Symbol
        {
            get { return _symbol; }
            internal set { _symbol = value; }
        }

        public decimal Ask
        {
            get { return _ask; }
            internal set { _ask = value; }
        }

        public decimal Bid
        {
            get { return _bid; }
            internal set { _bid = value; }
        }

        public decimal High
        {
            get { return _high; }
            internal set { _high = value; }
        }

        public decimal Low
        {
            get { return _low; }
            internal set { _low = value; }
        }

        public decimal LastPrice
        {
            // Reports the bid as the last traded price.
            get { return _bid; }
        }

        public bool AskUp
        {
            get { return _askUp; }
        }

        public bool BidUp
        {
            get { return _bidUp; }
        }

        public bool AskChanged
        {
            get { return _askChanged; }
        }

        public bool BidChanged
        {
            get { return _bidChanged; }
        }

        /// <summary>
        /// Checks run in order: a null broker, then a broker that is not connected. Each check
        /// returns a failed response, and any exception from the broker becomes a failed response
        /// carrying its message.
        /// </summary>
        public IActionResponse Buy(decimal amount, bool showPositionsForm)
        {
            if (_broker == null)
                return new ActionResponse(false, "Broker is not initialized.", string.Empty);

            if (_broker.ConnectionStatus != ConnectionStatus.Connected)
                return new ActionResponse(false, "Broker is not connected.", string.Empty);

            try
            {
                return _broker.Buy(_symbol, amount, showPositionsForm);
            }
            catch (Exception ex)
            { return new ActionResponse(false, ex.Message, string.Empty); }
        }

        public IActionResponse Sell(decimal amount, bool showPositionsForm)
        {
            if (_broker == null)
                return new ActionResponse(false, "Broker is not initialized.", string.Empty);

            if (_broker.ConnectionStatus != ConnectionStatus.Connected)
                return new ActionResponse(false, "Broker is not connected.", string.Empty);

            try
            {
                return _broker.Sell(_symbol, amount, showPositionsForm);
            }
            catch (Exception ex)
            { return new ActionResponse(false, ex.Message, string.Empty); }
        }

        /// <summary>
        /// Returns an empty list instead of throwing when the broker is missing or disconnected, or
        /// when the broker call fails.
        /// </summary>
        public IEnumerable<IHistoricData> GetHistoricData(ChartPeriodicity periodicity)
        {
            if (_broker != null && _broker.ConnectionStatus == ConnectionStatus.Connected)
            {
                try
                {
                    return _broker.GetHistoricData(_symbol, periodicity);
                }
                catch (Exception) { }
            }

            return new List<IHistoricData>();
        }

        public IEnumerable<IHistoricData> GetHistoricData(ChartPeriodicity periodicity, DateTime after)
        {
            if (_broker != null && _broker.ConnectionStatus == ConnectionStatus.Connected)
            {
                try
                {
                    return _broker.GetHistoricData(_symbol, periodicity, after);
                }
                catch (Exception) { }
            }

            return new List<IHistoricData>();
        }

        public int MaxLotCount
        {
            get;
            internal set;
        }

        public decimal MinLotCount
        {
            // Fixed at one lot, whatever the broker's settings.
            get { return 1; }
        }

        public decimal LotSize
        {
            get;
            internal set;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {

        }
        #endregion
    }
}
