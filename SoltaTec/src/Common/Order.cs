/*
 * Tracks a single forex order and keeps its Pips figure current. The constructor subscribes to the
 * instrument's PriceChanged event. Each price change runs Recalculate, which recomputes Pips and
 * raises OnChanged for listeners. Dispose removes that subscription, so it must be called once the
 * order is no longer needed. Cancel hands the order's identifier to the instrument's broker.
 */
using AddInFramework;
using AddInFramework.FOREX;
using System;

namespace SoltaTec.Common
{
    internal class Order : IForexOrder, IDisposable
    {
        #region Fields (7)

        private readonly Instrument _Instrument;
        private EventHandler _OnChanged;
        private BuySellMode _BuySell;
        private OrderBasis _OrderBasis;
        private ForexOrderType _OrderType;
        /// <summary>
        /// OrderDate reads DateTime.MinValue until a date is assigned through its internal setter.
        /// </summary>
        private DateTime _OrderDate = DateTime.MinValue;
        public ExpiryType _Expiry;

        #endregion Fields

        #region C'Tors (1)

        /// <summary>
        /// Subscribing here means the instrument holds a reference to this order until Dispose
        /// runs, and Pips follows every price change from then on.
        /// </summary>
        public Order(Instrument instrument)
        {
            _Instrument = instrument;
            _Instrument.PriceChanged += _Instrument_OnPriceChanged;
        }

        #endregion C'Tors

        #region Methods (3)

        #region Public

        /// <summary>
        /// Detaches from the instrument's price feed; without it the order keeps recalculating and
        /// stays reachable through the instrument's event.
        /// </summary>
        public void Dispose()
        {
            _Instrument.PriceChanged -= _Instrument_OnPriceChanged;
        }

        #endregion Public

        #region Private

        private void _Instrument_OnPriceChanged(IInstrument sender)
        {
            Recalculate();
        }

        #endregion Private

        #region Internal

        /// <summary>
        /// Positive Lots compare against Ask, while zero or negative Lots compare against Bid. For
        /// example, Lots 1, Ask 1.2050 and Price 1.2000 give d = 0.0050 and Pips = 0.0050 times
        /// Point. The same order with Lots -1 and Bid 1.1990 gives d = -0.0010.
        /// </summary>
        internal void Recalculate()
        {
            
            decimal d = Lots > 0 ? _Instrument.Ask - Price : _Instrument.Bid - Price;

            Pips = d  * _Instrument.Point;
            // Listeners receive this order as sender and null event arguments, so handlers must
            // not dereference the arguments.
            if (_OnChanged != null) _OnChanged(this, null);
        }

        #endregion Internal

        #endregion Methods

        #region Events (1)

        /// <summary>
        /// Custom accessors update the handler list with a compare-and-swap retry loop, so
        /// subscriptions and removals made from different threads cannot overwrite each other.
        /// </summary>
        public event EventHandler OnChanged
        {
            add
            {
                EventHandler oldValue, newValue;
                do
                {
                    // If another thread changed _OnChanged between this read and the
                    // CompareExchange, the exchange fails and the loop rebuilds the list from the
                    // new value.
                    oldValue = _OnChanged;
                    newValue = (EventHandler)Delegate.Combine(oldValue, value);
                } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref _OnChanged, newValue, oldValue) != oldValue);
            }
            remove
            {
                EventHandler oldValue, newValue;
                do
                {
                    oldValue = _OnChanged;
                    newValue = (EventHandler)Delegate.Remove(oldValue, value);
                } while (System.Threading.Interlocked.CompareExchange<EventHandler>(ref _OnChanged, newValue, oldValue) != oldValue);
            }
        }

        #endregion Events

        #region Properties (13)

        public IForexInstrument Instrument
        {
            get { return _Instrument; }
        }

        /// <summary>
        /// Setters of these properties are internal, so only code in this assembly fills in the
        /// order's data.
        /// </summary>
        public string OrderId
        {
            get;
            internal set;
        }

        public bool ASSP
        {
            get;
            internal set;
        }

        public string OrderStatus
        {
            get;
            internal set;
        }

        public int TrailingPoints
        {
            get;
            internal set;
        }

        public BuySellMode BuySell
        {
            get { return _BuySell; }
            internal set { _BuySell = value; }
        }

        public OrderBasis OrderBasis
        {
            get { return _OrderBasis; }
            internal set { _OrderBasis = value; }
        }

        public decimal Lots
        {
            get;
            internal set;

        }

        public decimal Price
        {
            get;
            internal set;
        }

        public ForexOrderType OrderType
        {
            get { return _OrderType; }
            internal set { _OrderType = value; }
        }

        public ExpiryType Expiry
        {
            get { return _Expiry; }
            internal set { _Expiry = value; }
        }

        public DateTime OrderDate
        {
            get { return _OrderDate; }
            internal set { _OrderDate = value; }
        }

        public decimal Pips { get; internal set; }

        #endregion Properties

        #region Methods (1)

        #region Public

        /// <summary>
        /// The instrument's broker is cast to IForexBroker, so a broker of another type throws
        /// InvalidCastException here. The cancel request is identified by OrderId alone.
        /// </summary>
        public IActionResponse Cancel()
        {
            return ((IForexBroker)_Instrument.Broker).CancelOrder(OrderId);
        }

        #endregion Public

        #endregion Methods
    }
}
