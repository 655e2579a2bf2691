/*
 * Defines what a forex broker plug-in exposes. IForexBroker extends IBroker with account data:
 * balance, open positions, orders, transactions, economic calendar, indices, news and
 * commentaries. It also adds order placement and modification methods, each returning an
 * IActionResponse. Positions and orders point back to an IForexInstrument, which adds direct Buy
 * and Sell to IInstrument. Balance, positions and orders each carry their own change event,
 * separate from the broker-level events.
 */
using System;
using System.Collections.Generic;

namespace AddInFramework.FOREX
{
    public interface IForexBroker : IBroker, IDisposable
    {
        /// <summary>
        /// These four events match by name the EconomicCalendar, Indices, News and Commentaries
        /// properties declared below.
        /// </summary>
        event EventHandler EconomicCalendarChanged;

        event EventHandler IndicesChanged;

        event EventHandler NewsChanged;

        event EventHandler CommentariesChanged;

        /// <summary>
        /// The balance object has its own Changed event, in addition to the BalanceChanged event
        /// inherited from IBroker.
        /// </summary>
        IForexBalance Balance { get; }

        IEnumerable<IForexOpenPosition> OpenPositions { get; }

        IEnumerable<IForexOrder> Orders { get; }

        IEnumerable<ITransaction> Transactions { get; }

        IEnumerable<IForexCalendarItem> EconomicCalendar { get; }

        IEnumerable<IForexIndicesItem> Indices { get; }

        IEnumerable<IRSS2Item> News { get; }

        IEnumerable<IRSS2Item> Commentaries { get; }

        /// <summary>
        /// Broker-level Buy and Sell take the symbol explicitly. IForexInstrument.Buy and Sell take
        /// the same amount and flag, but no symbol.
        /// </summary>
        IActionResponse Buy(string symbol, decimal amount, bool showPositionsForm);
 
        IActionResponse Sell(string symbol, decimal amount, bool showPositionsForm);
 
        /// <summary>
        /// orderId is the same string exposed as IForexOrder.OrderId.
        /// </summary>
        IActionResponse CancelOrder(string orderId);

        /// <summary>
        /// A single order is described by expiry (EOD or GTC), side, amount, price and a Limit or
        /// Stop basis.
        /// </summary>
        IActionResponse PlaceSingleOrder(string symbol, ExpiryType expiry, BuySellMode buySell,
                                         decimal amount, decimal price, OrderBasis orderBasis);

        /// <summary>
        /// Each Modify method takes orderId where the matching Place method takes symbol; all other
        /// parameters keep the same order.
        /// </summary>
        IActionResponse ModifySingleOrder(string orderID, ExpiryType expiry, BuySellMode buySell,
                                         decimal amount, decimal price, OrderBasis orderBasis);

        /// <summary>
        /// The ASSP variants take no expiry, side or amount, only a price with its basis.
        /// </summary>
        IActionResponse PlaceSingleASSPOrder(string symbol, decimal price, OrderBasis orderBasis);

        IActionResponse ModifySingleASSPOrder(string orderId, decimal price, OrderBasis orderBasis);

        /// <summary>
        /// This variant is described only by a limit price and a stop-loss price, with no basis
        /// parameters.
        /// </summary>
        IActionResponse PlaceOCOASSPOrder(string symbol, decimal limitPrice, decimal stopLossPrice);

        IActionResponse ModifyOCOASSPOrder(string orderId, decimal limitPrice, decimal stopLossPrice);

        /// <summary>
        /// Two-leg orders repeat the side, amount, price and basis group. The unsuffixed parameters
        /// form the first leg and the parameters ending in 1 form the second, while one expiry
        /// covers both.
        /// </summary>
        IActionResponse PlaceOCOOrder(string symbol, ExpiryType expiry, BuySellMode buySell,
                                      decimal amount, decimal price, OrderBasis orderBasis,
                                      BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1);

        IActionResponse ModifyOCOOrder(string orderId, 
                                      ExpiryType expiry, BuySellMode buySell,
                                      decimal amount, decimal price, OrderBasis orderBasis,
                                      BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1);
    
        /// <summary>
        /// Same parameter shape as PlaceOCOOrder; IForexOrder.OrderType reports IfThen rather than
        /// OCO for the resulting order.
        /// </summary>
        IActionResponse PlaceIfThenOrder(string symbol, ExpiryType expiry, BuySellMode buySell,
                                         decimal amount, decimal price, OrderBasis orderBasis,
                                         BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1);

        IActionResponse ModifyIfThenOrder(string orderId,
                                         ExpiryType expiry, BuySellMode buySell,
                                         decimal amount, decimal price, OrderBasis orderBasis,
                                         BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1);

        /// <summary>
        /// Three legs, suffixed none, 1 and 2, all sharing one expiry.
        /// </summary>
        IActionResponse PlaceIfThenOCOOrder(string symbol, ExpiryType expiry, BuySellMode buySell,
                                            decimal amount, decimal price, OrderBasis orderBasis,
                                            BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1,
                                            BuySellMode buySell2, decimal amount2, decimal price2, OrderBasis orderBasis2);

        IActionResponse ModifyIfThenOCOOrder(string orderId,
                                             ExpiryType expiry, BuySellMode buySell,
                                            decimal amount, decimal price, OrderBasis orderBasis,
                                            BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1,
                                            BuySellMode buySell2, decimal amount2, decimal price2, OrderBasis orderBasis2);
    }

    /// <summary>
    /// Instrument-bound trading: the symbol comes from the inherited IInstrument.Symbol.
    /// </summary>
    public interface IForexInstrument : IInstrument, IDisposable
    { 
        IActionResponse Buy(decimal amount, bool showPositionsForm);

        IActionResponse Sell(decimal amount, bool showPositionsForm);
    }

    /// <summary>
    /// All balance figures are decimals, read-only to the add-in.
    /// </summary>
    public interface IForexBalance
    {
        event EventHandler Changed;

        decimal PostedMargin { get;}
        decimal RealizedProfit { get;}
        decimal UnrealizedProfit { get; }
        decimal OpenPosition { get; }
        decimal MarginBalance { get; }
        decimal AvailableBP { get; }
        decimal MaxDeal { get; }
        decimal MarginFactor { get; }
    }

    /// <summary>
    /// Each open position exposes its own Changed event and can close itself.
    /// </summary>
    public interface IForexOpenPosition
    {
        event EventHandler Changed;


        IForexInstrument Instrument { get;}
        decimal Pips { get;}
        decimal ProfitLoss { get;}
        decimal Lots { get;}
        decimal AvPrice { get;}
        decimal Limit { get;}
        decimal StopLoss { get;}
        decimal AmountUSD { get;}

        IActionResponse ClosePosition(bool showPosition);
    }

    /// <summary>
    /// The event here is named OnChanged, unlike the Changed events on the balance and position
    /// types.
    /// </summary>
    public interface IForexOrder
    {
        event EventHandler OnChanged;

        IForexInstrument Instrument { get;}
        string OrderId { get;}
        bool ASSP { get; }
        string OrderStatus { get;}
        int TrailingPoints { get;}
        BuySellMode BuySell {get;}
        OrderBasis OrderBasis { get; }
        decimal Lots { get;}
        decimal Price { get;}
        /// <summary>
        /// Reports which of Single, OCO, IfThen or IfThenOCO the order is.
        /// </summary>
        ForexOrderType OrderType { get;}
        ExpiryType Expiry { get; }
        DateTime OrderDate { get;}
        decimal Pips { get;}

        IActionResponse Cancel();
    }

    /// <summary>
    /// Every field, including Date, is a string, so values reach callers as text with no parsed
    /// types.
    /// </summary>
    public interface IForexCalendarItem
    {
        string Date { get; }
        string Country { get; }
        string Indicator { get; }
        string Period { get; }
        string Previous { get; }
        string Forecast { get; }
    }

    /// <summary>
    /// Unlike calendar items, index prices are decimals and Date is a DateTime.
    /// </summary>
    public interface IForexIndicesItem
    {
        string Symbol { get; }
        string Name { get; }
        decimal Open { get; }
        decimal High { get; }
        decimal Low { get; }
        decimal PreviousClose { get; }
        decimal Last { get; }
        DateTime Date { get; }
    }
}
