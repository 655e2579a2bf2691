/*
 * Connects the host application to a forex broker and exposes the account's positions, orders,
 * deals, balance, economic calendar, indices, news and chart history as properties with change
 * events. Connect(XmlElement) and Reconnect run ConnectToForex on a worker thread. That sequence
 * logs in over HTTP, loads account info and then pair settings (in that order), starts the
 * streaming rate service, and then loads positions and orders asynchronously. Trading calls go to
 * one of two web-service proxies chosen by AccountType and come back as ActionResponse objects,
 * with proxy exceptions turned into one fixed message. Rate-service events trigger reloads of
 * positions and orders, and three timers keep the calendar, indices and news fresh until
 * Disconnect disposes them. Modeless windows are tracked so the workspace can be saved as XML with
 * the credentials, restored, shown, hidden or closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using AddInFramework;
using AddInFramework.FOREX;
using AddInFramework.Utils;
using SoltaTec.com.galtero.api.DEMO;
using SoltaTec.com.galtero.api.LIVE;
using SoltaTec.Common;
using SoltaTec.UI;

namespace SoltaTec
{
    /// <summary>
    /// Holds one login session. The position, order and deal lists keep their identity and are
    /// refilled in place, while the calendar, indices and feed lists are replaced whole on each
    /// load.
    /// </summary>
    public class Broker : IForexBroker
    {
        /// <summary>
        /// These names serve three purposes: keys of AvailableForms, cases in ShowForm, and the
        /// Type a tracked window reports; DealRequestAtBest looks for FormPositions among open
        /// windows by that Type.
        /// </summary>
        private const string FormBalance = "Balance";
        private const string FormPositions = "Positions";
        private const string FormPendingOrders = "Pending Orders";
        private const string FormTransactions = "Transactions";
        private const string FormWatchList = "Watch List";
        private const string FormTradingPanel = "Trading Panel";
        private const string FormEconomicCalendar = "Economic Calendar";
        private const string FormIndices = "Indices";
        private const string FormNews = "News";
        private const string FormFxMarketReports = "FX Market Reports";
        private const string FormPairSettings = "Pair Settings";
        private const string Help = "Help";

        /// <summary>
        /// Polling periods in milliseconds: indices every 10 s, the economic calendar every 15 min,
        /// and news with commentaries every 60 s.
        /// </summary>
        private const int IndicesRefreshTime = 10000;
        private const int CalendarRefreshTime = 900000;
        private const int NewsRefreshTime = 60000;

        /// <summary>
        /// Message returned by the trading methods on their password branch.
        /// </summary>
        private const string InvalidPassword = "Invalid password.\n\rAction aborted.";
        /// <summary>
        /// Replaces the details of any exception from a web-service call, so callers see this one
        /// text whatever the cause was.
        /// </summary>
        private const string WebServiceError = "Webservice is not available.";
        /// <summary>
        /// Read from application settings once, when the class is first touched.
        /// </summary>
        private static readonly string CheckOwnerUrl = Properties.Settings.Default.CheckOwnerUrl;
        /// <summary>
        /// Relative path; ShowHelp prefixes it with the application's startup folder and a
        /// backslash.
        /// </summary>
        private const string HelpFileName = "Help\\ForexHelp.chm";

        /// <summary>
        /// Differs between Broker instances; CheckOwner sends it and the GUID property exposes it.
        /// </summary>
        private readonly Guid _guid = Guid.NewGuid();

        /// <summary>
        /// Modeless windows opened through ShowForm. UtFormClosed removes a window when it closes,
        /// and the workspace methods act on whatever is listed here.
        /// </summary>
        private readonly List<IUTForm> _openedForms = new List<IUTForm>();

        /// <summary>
        /// Set by Connect(XmlElement) and passed with every web-service call and the auth POST;
        /// GetWorkSpace writes both back out.
        /// </summary>
        private string _loginId = string.Empty;
        private string _password = string.Empty;

        /// <summary>
        /// GBP/USD instrument when the account currency is GBP, otherwise null; CrossCoefficient
        /// reads its live Ask and Bid.
        /// </summary>
        private IInstrument _crossPair = null;

        /// <summary>
        /// These three lists keep their identity: loaders clear and refill them under a lock on the
        /// list itself, and the public properties hand out these same instances.
        /// </summary>
        private readonly List<IForexOpenPosition> _openPositions = new List<IForexOpenPosition>();
        private readonly Balance _balance = new Balance();
        private readonly List<ITransaction> _transactions = new List<ITransaction>();
        private readonly List<IForexOrder> _orders = new List<IForexOrder>();
        /// <summary>
        /// These four lists are swapped for freshly built ones on each successful load, so a reader
        /// holding an older list keeps a complete snapshot.
        /// </summary>
        private List<IForexCalendarItem> _economicCalendar = new List<IForexCalendarItem>();
        private List<IForexIndicesItem> _indices = new List<IForexIndicesItem>();
        private List<IRSS2Item> _commentaries = new List<IRSS2Item>();
        private List<IRSS2Item> _news = new List<IRSS2Item>();

        /// <summary>
        /// Pair settings keyed by symbol and rebuilt on connect; LoadTransactions divides by
        /// TradeSize from here and needs an entry for each symbol in the deal blotter.
        /// </summary>
        internal Dictionary<string, InstrumentSettings> _instrumentSettings = new Dictionary<string, InstrumentSettings>();

        /// <summary>
        /// Two proxies with the same calls: every call picks the demo one when AccountType is Demo
        /// and the live one for any other account type.
        /// </summary>
        private readonly SoltaTec.com.galtero.api.DEMO.Service _demoService;
        private readonly SoltaTec.com.galtero.api.LIVE.Service _liveService;

        /// <summary>
        /// Chart-server base URLs split from the auth reply. GetHistoricRates tries them in order,
        /// and the field is null until LoadAuthInfo has read a chartingservice element.
        /// </summary>
        private string[] _chartServices;
        /// <summary>
        /// Session token from the auth reply, HTML-encoded into the chart queries.
        /// </summary>
        private string _token;

        /// <summary>
        /// Account-wide lot size and maximum lot count from LoadAccountInfo.
        /// LoadIInstrumentSettings uses them as each pair's TradeSize and MaxTradeLots unless the
        /// pair overrides them.
        /// </summary>
        internal int _lotSize;
        internal int _maxLotCount;

        /// <summary>
        /// Streaming price connection whose events drive the reloads; Dispose unhooks it and then
        /// sets it to null.
        /// </summary>
        private RateService _rateService;

        /// <summary>
        /// Created by the Start*Loading methods once a connect attempt ends, and disposed by
        /// Disconnect.
        /// </summary>
        private System.Timers.Timer _economicCalendarTimer;
        private System.Timers.Timer _indicesTimer;
        private System.Timers.Timer _newsTimer;

        /// <summary>
        /// Hooks the four rate-service events before anything can start the service, then builds
        /// both proxies and the form table. No network work happens until a connect.
        /// </summary>
        public Broker(IApplication application)
        {
            ApplicationManager = application;

            _rateService = new RateService(this);
            _rateService.ConnectionLost += RateServiceConnectionLost;
            _rateService.SubscriptionChanged += RateServiceOnSubscriptionChanged;
            _rateService.Deal += RateServiceDealed;
            _rateService.OrderChanged += RateServiceOrderChanged;

            _demoService = new SoltaTec.com.galtero.api.DEMO.Service();
            _liveService = new SoltaTec.com.galtero.api.LIVE.Service();

            // Each key here has a matching case in ShowForm; the integers are passed on through
            // AvailableForms unchanged.
            _availableForms = new Dictionary<string, int>
            {
                { FormWatchList, 5 },
                { FormTradingPanel, 6 },
                { FormPositions, 2 },
                { FormPendingOrders, 3 },
                { FormTransactions, 4 },
                { FormBalance, 1 },
                { FormEconomicCalendar, 7 },
                { FormIndices, 8 },
                { FormNews, 9 },
                { FormFxMarketReports, 11 },
                { FormPairSettings, 12 },
                { Help, 14 }
            };
        }

        /// <summary>
        /// Mid price of the cross pair, used to turn USD figures into the account currency. With
        /// Ask 1.2502 and Bid 1.2498 it is 1.25, so RecalculateBalance turns 12,500 USD of open
        /// position into 10,000. Without a cross pair it is 1, and USD values pass through
        /// unchanged.
        /// </summary>
        public decimal CrossCoefficient
        {
            // Read on every balance recalculation, so the conversion follows the pair's current
            // prices.
            get { return _crossPair != null ? (_crossPair.Ask + _crossPair.Bid) / 2 : 1; }
        }

        public event EventHandler ConnectionStatusChanged;

        public event EventHandler OrdersChanged;

        public event EventHandler BalanceChanged;

        public event EventHandler OpenPositionsChanged;

        public event EventHandler TransactionsChanged;

        public event ReconnectEventHandler NeedReconnect;

        public event EventHandler SubscriptionChanged;

        public string Name
        {
            get { return "FOREX.com"; }
        }

        public string FullName
        {
            // Joins name, account type and login with slashes; for example, a demo login u123
            // gives FOREX.com/Demo/u123.
            get { return string.Format("{0}/{1}/{2}", Name, AccountType, _loginId); }
        }

        public string LoginName
        {
            get { return _loginId; }
        }

        /// <summary>
        /// Set from the credentials XML or internally. It decides the demo or live proxy, the rates
        /// host and the Brand code.
        /// </summary>
        public AccountType AccountType { get; internal set; }

        /// <summary>
        /// Fixed value that CheckOwner sends as the first tab-separated field.
        /// </summary>
        public Version Version
        {
            get { return new Version(1, 0, 90820); }
        }

        /// <summary>
        /// Set before the failure-driven status changes (bad login, lost server) and reset to None
        /// on a requested disconnect, so ConnectionStatusChanged handlers can read the cause.
        /// </summary>
        public ConnectionError ConnectionError { get; private set; }

        public ConnectionStatus ConnectionStatus
        {
            get { return _connectionStatus; }
            // Raises ConnectionStatusChanged only on a real change, so repeated Disconnect calls
            // fire it once. It can be raised on the connect worker thread rather than the UI
            // thread.
            private set
            {
                if (_connectionStatus != value)
                {
                    _connectionStatus = value;

                    if (ConnectionStatusChanged != null)
                        ConnectionStatusChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Account currency from LoadAccountInfo; the value GBP switches on the GBP/USD cross
        /// handling in ConnectToForex, CrossCoefficient and GetAvailableInstruments.
        /// </summary>
        public string BaseCurrency { get; private set; }

        /// <summary>
        /// Market buy at the best price: DealRequestAtBest sends side code B.
        /// </summary>
        public IActionResponse Buy(string symbol, decimal amount, bool showPositions)
        {
            return DealRequestAtBest(symbol, "B", amount, showPositions);
        }

        /// <summary>
        /// Market sell at the best price with side code S.
        /// </summary>
        public IActionResponse Sell(string symbol, decimal amount, bool showPositions)
        {
            return DealRequestAtBest(symbol, "S", amount, showPositions);
        }

        /// <summary>
        /// Formats a deal response for the user. A success message is split on '&gt;' and newline.
        /// When that gives exactly five pieces, piece 0 becomes the caption and pieces 2 to 4, each
        /// without its first two characters, become three lines; piece 1 is dropped. A success
        /// message of any other shape is shown as it is, and a failure shows its message under an
        /// Error caption.
        /// </summary>
        internal static void ShowDealResultMessageBox(IActionResponse rsp)
        {
            if (rsp.Success)
            {
                var lines = rsp.Message.Split('>', '\n');
                if (lines.Length == 5)
                {
                    var msg = lines[2].Substring(2) + "\n";
                    msg += lines[3].Substring(2) + "\n";
                    msg += lines[4].Substring(2);

                    MessageBox.Show(msg, lines[0], MessageBoxButtons.OK,
                                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(rsp.Message, "Deal completed", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            else
                MessageBox.Show(rsp.Message, "Error", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Requests the full chart history. Token and symbol are HTML-encoded into the query, and
        /// the periodicity becomes the ChartTimeInterval member name; for example, Minutes15 gives
        /// FIFTEEN_MINUTE.
        /// </summary>
        public IEnumerable<IHistoricData> GetHistoricData(string symbol, ChartPeriodicity periodicity)
        {
            var qp = new QueryParameters();
            qp.AddParam("Token", Converters.HtmlEncode(_token));
            qp.AddParam("Product", Converters.HtmlEncode(symbol));
            qp.AddParam("TimeInterval", GetChartTimeInterval(periodicity).ToString());

            return GetHistoricRates("/GetChartBlotter?" + qp.ToString());
        }

        /// <summary>
        /// Same request against the incremental endpoint. The cutoff is converted to UTC and
        /// formatted with the invariant culture before encoding, so neither the local zone nor the
        /// local date format changes it.
        /// </summary>
        public IEnumerable<IHistoricData> GetHistoricData(string symbol, ChartPeriodicity periodicity, DateTime after)
        {
            var qp = new QueryParameters();
            qp.AddParam("Token", Converters.HtmlEncode(_token));
            qp.AddParam("Product", Converters.HtmlEncode(symbol));
            qp.AddParam("TimeInterval", GetChartTimeInterval(periodicity).ToString());
            qp.AddParam("Datetime", Converters.HtmlEncode(after.ToUniversalTime().ToString(DateTimeFormatInfo.InvariantInfo)));

            return GetHistoricRates("/GetLatestChartData?" + qp);
        }

        /// <summary>
        /// Returns the rate service's own instrument object for a subscribed symbol, or null
        /// otherwise.
        /// </summary>
        public IInstrument GetInstrument(string symbol)
        {
            return _rateService.GetInstrumentByName(symbol);
        }

        /// <summary>
        /// A symbol counts as available only if the rate service currently holds an instrument for
        /// it.
        /// </summary>
        public bool IsSymbolAvailable(string symbol)
        {
            return _rateService.GetInstrumentByName(symbol) != null;
        }

        /// <summary>
        /// The eight periodicities that GetChartTimeInterval maps to their own interval; any other
        /// value falls back to fifteen minutes there.
        /// </summary>
        public IEnumerable<ChartPeriodicity> AvailablePeriodicities
        {
            get
            {
                return new[]
                {
                    ChartPeriodicity.Minute, ChartPeriodicity.Minutes5,
                    ChartPeriodicity.Minutes15, ChartPeriodicity.Minutes30,
                    ChartPeriodicity.Hour, ChartPeriodicity.Day,
                    ChartPeriodicity.Week, ChartPeriodicity.Month
                };
            }
        }

        /// <summary>
        /// Also the fallback interval used by GetChartTimeInterval and the period DoAction uses for
        /// a chart.
        /// </summary>
        public ChartPeriodicity DefaultPeriodicity
        {
            get { return ChartPeriodicity.Minutes15; }
        }

        /// <summary>
        /// The order methods below share this shape: pick the demo or live proxy by AccountType,
        /// copy Success, and take OrderConfirmation on success or ErrorDescription on failure. Any
        /// exception from the proxy becomes Success false with WebServiceError, so no web-service
        /// exception reaches the caller.
        /// </summary>
        public IActionResponse CancelOrder(string orderId)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.CancelOrderByOrderID(_loginId, _password, orderId);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.CancelOrderByOrderID(_loginId, _password, orderId);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// ConnectionError is cleared first so the Disconnected status raised inside Disconnect
        /// carries no error. After Dispose, Disconnect skips the null rate service, but members
        /// that read _rateService directly, such as GetInstrument, must not be called.
        /// </summary>
        public void Dispose()
        {
            ConnectionError = ConnectionError.None;
            Disconnect();
            _rateService.ConnectionLost -= RateServiceConnectionLost;
            _rateService.SubscriptionChanged -= RateServiceOnSubscriptionChanged;
            _rateService.Deal -= RateServiceDealed;
            _rateService.OrderChanged -= RateServiceOrderChanged;
            _rateService = null;
        }

        public event EventHandler EconomicCalendarChanged;

        public event EventHandler IndicesChanged;

        public event EventHandler NewsChanged;

        public event EventHandler CommentariesChanged;

        /// <summary>
        /// Returns the one Balance object that LoadBalance and RecalculateBalance update in place.
        /// </summary>
        public IForexBalance Balance
        {
            get { return _balance; }
        }

        /// <summary>
        /// Hands out the internal list, which LoadOpenPositions clears and refills in place under a
        /// lock on this list.
        /// </summary>
        public IEnumerable<IForexOpenPosition> OpenPositions
        {
            get { return _openPositions; }
        }

        /// <summary>
        /// The internal order list; LoadOrders clears and refills it under its own lock.
        /// </summary>
        public IEnumerable<IForexOrder> Orders
        {
            get { return _orders; }
        }

        /// <summary>
        /// The internal deal list; LoadTransactions clears it before fetching, so it reads empty
        /// while a reload is running or after one fails.
        /// </summary>
        public IEnumerable<ITransaction> Transactions
        {
            get { return _transactions; }
        }

        /// <summary>
        /// Returns whichever list the latest successful load swapped in, already sorted by the text
        /// of Date.
        /// </summary>
        public IEnumerable<IForexCalendarItem> EconomicCalendar
        {
            get { return _economicCalendar; }
        }

        /// <summary>
        /// Returns the list from the latest indices load that succeeded.
        /// </summary>
        public IEnumerable<IForexIndicesItem> Indices
        {
            get { return _indices; }
        }

        /// <summary>
        /// Returns the list from the latest news feed load that succeeded.
        /// </summary>
        public IEnumerable<IRSS2Item> News
        {
            get { return _news; }
        }

        /// <summary>
        /// Returns the list from the latest commentary feed load that succeeded.
        /// </summary>
        public IEnumerable<IRSS2Item> Commentaries
        {
            get { return _commentaries; }
        }

        /// <summary>
        /// Copies the keys of the rate service's instrument table into a new list, so the caller
        /// can keep it while subscriptions change; ConnectToForex uses it to build the subscription
        /// string.
        /// </summary>
        public IEnumerable<string> GetSubscribedInstrumentNames()
        {
            var collection = new List<string>();

            foreach (DictionaryEntry pair in _rateService.InstrumentsKeys)
                collection.Add((string)pair.Key);

            return collection;
        }

        /// <summary>
        /// Places a single ASSP order by symbol. The basis goes out as T for Limit and S for Stop,
        /// and the price uses the invariant culture, so 1.2345 is sent as "1.2345" with a dot in
        /// any locale.
        /// </summary>
        public IActionResponse PlaceSingleASSPOrder(string symbol, decimal price, OrderBasis orderBasis)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var sprice = price.ToString(CultureInfo.InvariantCulture);

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.PlaceSingleASSPOrder(_loginId, _password, symbol, sprice, obasis);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.PlaceSingleASSPOrder(_loginId, _password, symbol, sprice, obasis);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Same encoding as PlaceSingleASSPOrder, but it addresses the order by id; LoadOrders
        /// fills OrderId from the CustomerOrderReference column.
        /// </summary>
        public IActionResponse ModifySingleASSPOrder(string orderId, decimal price, OrderBasis orderBasis)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var sprice = price.ToString(CultureInfo.InvariantCulture);

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.ModifySingleASSPOrder(_loginId, _password, orderId, sprice, obasis);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.ModifySingleASSPOrder(_loginId, _password, orderId, sprice, obasis);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Sends two prices for one symbol. The service takes the limit text before the stop text,
        /// the reverse of the order in which the locals are built.
        /// </summary>
        public IActionResponse PlaceOCOASSPOrder(string symbol, decimal limitRate, decimal stopLossRate)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sstopp = stopLossRate.ToString(CultureInfo.InvariantCulture);
                var slim = limitRate.ToString(CultureInfo.InvariantCulture);

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.PlaceOCOASSPOrder(_loginId, _password, symbol, slim, sstopp);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.PlaceOCOASSPOrder(_loginId, _password, symbol, slim, sstopp);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Modifies by order id with the same limit-then-stop argument order as PlaceOCOASSPOrder.
        /// </summary>
        public IActionResponse ModifyOCOASSPOrder(string orderId, decimal limitPrice, decimal stopLossPrice)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sstopp = stopLossPrice.ToString(CultureInfo.InvariantCulture);
                var slim = limitPrice.ToString(CultureInfo.InvariantCulture);

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.ModifyOCOASSPOrder(_loginId, _password, orderId, slim, sstopp);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.ModifyOCOASSPOrder(_loginId, _password, orderId, slim, sstopp);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }
            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Encodes the side as B or S, the basis as T or S, amount and price invariantly, and
        /// expiry by its enum name. On success the message is built locally rather than taken from
        /// the service: Buy, Limit, EUR/USD and amount 2 give "Your order is submitted! Action: Buy
        /// Limit  Symbol: EUR/USD Quantity: 2".
        /// </summary>
        public IActionResponse PlaceSingleOrder(string symbol, ExpiryType expiry, BuySellMode buySell, decimal amount,
                                                decimal price, OrderBasis orderBasis)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                // The amount text goes both to the service and into the success message, so both
                // show the same digits.
                var sa = amount.ToString(CultureInfo.InvariantCulture);
                var sprice = price.ToString(CultureInfo.InvariantCulture);
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var bs = buySell == BuySellMode.Buy ? "B" : "S";

                try
                {
                    var messg = buySell == BuySellMode.Buy ? "Buy " : "Sell ";
                    messg += orderBasis == OrderBasis.Limit ? "Limit" : "Stop";

                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.PlaceSingleOrder(_loginId, _password, symbol, expiry.ToString(), bs, sa,
                                                                sprice, obasis);
                        response.Success = rsp.Success;
                        response.Message = response.Success
                                               ? GetSuccessMessage(messg, symbol, sa)
                                               : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.PlaceSingleOrder(_loginId, _password, symbol, expiry.ToString(), bs, sa,
                                                                sprice, obasis);
                        response.Success = rsp.Success;
                        response.Message = response.Success
                                               ? GetSuccessMessage(messg, symbol, sa)
                                               : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Same encoding as PlaceSingleOrder, addressed by order id; here the success text is the
        /// service's OrderConfirmation.
        /// </summary>
        public IActionResponse ModifySingleOrder(string orderId, ExpiryType expiry, BuySellMode buySell, decimal amount,
                                                 decimal price, OrderBasis orderBasis)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sa = amount.ToString(CultureInfo.InvariantCulture);
                var sprice = price.ToString(CultureInfo.InvariantCulture);
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var bs = buySell == BuySellMode.Buy ? "B" : "S";

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.ModifySingleOrder(_loginId, _password, orderId, expiry.ToString(), bs, sa,
                                                                 sprice, obasis);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.ModifySingleOrder(_loginId, _password, orderId, expiry.ToString(), bs, sa,
                                                                 sprice, obasis);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Sends two legs for one symbol under one expiry. Each leg's side, amount, price and basis
        /// are encoded as in PlaceSingleOrder, and the first leg's values come first in the call.
        /// </summary>
        public IActionResponse PlaceOCOOrder(string symbol, ExpiryType expiry,
                                             BuySellMode buySell, decimal amount, decimal price, OrderBasis orderBasis,
                                             BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sa = amount.ToString(CultureInfo.InvariantCulture);
                var sprice = price.ToString(CultureInfo.InvariantCulture);
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var bs = buySell == BuySellMode.Buy ? "B" : "S";
                var sa1 = amount1.ToString(CultureInfo.InvariantCulture);
                var sprice1 = price1.ToString(CultureInfo.InvariantCulture);
                var obasis1 = orderBasis1 == OrderBasis.Limit ? "T" : "S";
                var bs1 = buySell1 == BuySellMode.Buy ? "B" : "S";

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.PlaceOCOOrder(_loginId, _password, symbol, expiry.ToString(),
                                                             bs, sa, sprice, obasis,
                                                             bs1, sa1, sprice1, obasis1);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.PlaceOCOOrder(_loginId, _password, symbol, expiry.ToString(),
                                                             bs, sa, sprice, obasis,
                                                             bs1, sa1, sprice1, obasis1);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Changes both legs of an OCO order by id, each encoded as in PlaceOCOOrder.
        /// </summary>
        public IActionResponse ModifyOCOOrder(string orderId, ExpiryType expiry,
                                              BuySellMode buySell, decimal amount, decimal price, OrderBasis orderBasis,
                                              BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sa = amount.ToString(CultureInfo.InvariantCulture);
                var sprice = price.ToString(CultureInfo.InvariantCulture);
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var bs = buySell == BuySellMode.Buy ? "B" : "S";
                var sa1 = amount1.ToString(CultureInfo.InvariantCulture);
                var sprice1 = price1.ToString(CultureInfo.InvariantCulture);
                var obasis1 = orderBasis1 == OrderBasis.Limit ? "T" : "S";
                var bs1 = buySell1 == BuySellMode.Buy ? "B" : "S";

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.ModifyOCOOrder(_loginId, _password, orderId, expiry.ToString(),
                                                              bs, sa, sprice, obasis,
                                                              bs1, sa1, sprice1, obasis1);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.ModifyOCOOrder(_loginId, _password, orderId, expiry.ToString(),
                                                              bs, sa, sprice, obasis,
                                                              bs1, sa1, sprice1, obasis1);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Same two-leg encoding as PlaceOCOOrder, sent to the if-then endpoint with the legs in
        /// the order given.
        /// </summary>
        public IActionResponse PlaceIfThenOrder(string symbol, ExpiryType expiry,
                                                BuySellMode buySell, decimal amount, decimal price, OrderBasis orderBasis,
                                                BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sa = amount.ToString(CultureInfo.InvariantCulture);
                var sprice = price.ToString(CultureInfo.InvariantCulture);
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var bs = buySell == BuySellMode.Buy ? "B" : "S";
                var sa1 = amount1.ToString(CultureInfo.InvariantCulture);
                var sprice1 = price1.ToString(CultureInfo.InvariantCulture);
                var obasis1 = orderBasis1 == OrderBasis.Limit ? "T" : "S";
                var bs1 = buySell1 == BuySellMode.Buy ? "B" : "S";

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.PlaceIfThenOrder(_loginId, _password, symbol, expiry.ToString(),
                                                                bs, sa, sprice, obasis,
                                                                bs1, sa1, sprice1, obasis1);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.PlaceIfThenOrder(_loginId, _password, symbol, expiry.ToString(),
                                                                bs, sa, sprice, obasis,
                                                                bs1, sa1, sprice1, obasis1);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Changes both legs of an if-then order by id, using the PlaceIfThenOrder encoding.
        /// </summary>
        public IActionResponse ModifyIfThenOrder(string orderId, ExpiryType expiry,
                                                 BuySellMode buySell, decimal amount, decimal price, OrderBasis orderBasis,
                                                 BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sa = amount.ToString(CultureInfo.InvariantCulture);
                var sprice = price.ToString(CultureInfo.InvariantCulture);
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var bs = buySell == BuySellMode.Buy ? "B" : "S";
                var sa1 = amount1.ToString(CultureInfo.InvariantCulture);
                var sprice1 = price1.ToString(CultureInfo.InvariantCulture);
                var obasis1 = orderBasis1 == OrderBasis.Limit ? "T" : "S";
                var bs1 = buySell1 == BuySellMode.Buy ? "B" : "S";

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.ModifyIfThenOrder(_loginId, _password, orderId, expiry.ToString(),
                                                                 bs, sa, sprice, obasis,
                                                                 bs1, sa1, sprice1, obasis1);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.ModifyIfThenOrder(_loginId, _password, orderId, expiry.ToString(),
                                                                 bs, sa, sprice, obasis,
                                                                 bs1, sa1, sprice1, obasis1);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Three legs, each encoded as in PlaceSingleOrder, sent in argument order with one shared
        /// expiry.
        /// </summary>
        public IActionResponse PlaceIfThenOCOOrder(string symbol, ExpiryType expiry,
                                                   BuySellMode buySell, decimal amount, decimal price, OrderBasis orderBasis,
                                                   BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1,
                                                   BuySellMode buySell2, decimal amount2, decimal price2, OrderBasis orderBasis2)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sa = amount.ToString(CultureInfo.InvariantCulture);
                var sprice = price.ToString(CultureInfo.InvariantCulture);
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var bs = buySell == BuySellMode.Buy ? "B" : "S";
                var sa1 = amount1.ToString(CultureInfo.InvariantCulture);
                var sprice1 = price1.ToString(CultureInfo.InvariantCulture);
                var obasis1 = orderBasis1 == OrderBasis.Limit ? "T" : "S";
                var bs1 = buySell1 == BuySellMode.Buy ? "B" : "S";
                var sa2 = amount2.ToString(CultureInfo.InvariantCulture);
                var sprice2 = price2.ToString(CultureInfo.InvariantCulture);
                var obasis2 = orderBasis2 == OrderBasis.Limit ? "T" : "S";
                var bs2 = buySell2 == BuySellMode.Buy ? "B" : "S";

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.PlaceIfThenOCOOrder(_loginId, _password, symbol, expiry.ToString(),
                                                                   bs, sa, sprice, obasis,
                                                                   bs1, sa1, sprice1, obasis1, bs2, sa2, sprice2, obasis2);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.PlaceIfThenOCOOrder(_loginId, _password, symbol, expiry.ToString(),
                                                                   bs, sa, sprice, obasis,
                                                                   bs1, sa1, sprice1, obasis1, bs2, sa2, sprice2, obasis2);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Changes all three legs by id, using the PlaceIfThenOCOOrder encoding.
        /// </summary>
        public IActionResponse ModifyIfThenOCOOrder(string orderId, ExpiryType expiry,
                                                    BuySellMode buySell, decimal amount, decimal price, OrderBasis orderBasis,
                                                    BuySellMode buySell1, decimal amount1, decimal price1, OrderBasis orderBasis1,
                                                    BuySellMode buySell2, decimal amount2, decimal price2, OrderBasis orderBasis2)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                var sa = amount.ToString(CultureInfo.InvariantCulture);
                var sprice = price.ToString(CultureInfo.InvariantCulture);
                var obasis = orderBasis == OrderBasis.Limit ? "T" : "S";
                var bs = buySell == BuySellMode.Buy ? "B" : "S";
                var sa1 = amount1.ToString(CultureInfo.InvariantCulture);
                var sprice1 = price1.ToString(CultureInfo.InvariantCulture);
                var obasis1 = orderBasis1 == OrderBasis.Limit ? "T" : "S";
                var bs1 = buySell1 == BuySellMode.Buy ? "B" : "S";
                var sa2 = amount2.ToString(CultureInfo.InvariantCulture);
                var sprice2 = price2.ToString(CultureInfo.InvariantCulture);
                var obasis2 = orderBasis2 == OrderBasis.Limit ? "T" : "S";
                var bs2 = buySell2 == BuySellMode.Buy ? "B" : "S";

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.ModifyIfThenOCOOrder(_loginId, _password, orderId, expiry.ToString(),
                                                                    bs, sa, sprice, obasis,
                                                                    bs1, sa1, sprice1, obasis1, bs2, sa2, sprice2, obasis2);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.ModifyIfThenOCOOrder(_loginId, _password, orderId, expiry.ToString(),
                                                                    bs, sa, sprice, obasis,
                                                                    bs1, sa1, sprice1, obasis1, bs2, sa2, sprice2, obasis2);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.OrderConfirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        /// <summary>
        /// Formats with the invariant culture; the double space before Symbol is part of the fixed
        /// text.
        /// </summary>
        private static string GetSuccessMessage(string action, string symbol, string lots)
        {
            return string.Format(CultureInfo.InvariantCulture,
                                     "Your order is submitted! Action: {0}  Symbol: {1} Quantity: {2}",
                                     action, symbol, lots);
        }

        /// <summary>
        /// Progress and error text from the connect sequence, raised through Information.
        /// </summary>
        public event InfoEventHandler OnInformation;

        public IApplication ApplicationManager { get; private set; }

        public Guid GUID
        {
            get { return _guid; }
        }

        /// <summary>
        /// Returns the table built in the constructor, not a copy.
        /// </summary>
        public Dictionary<string, int> AvailableForms
        {
            get { return _availableForms; }
        }

        /// <summary>
        /// Shows the login form modally and returns whatever response the form stored, so the call
        /// blocks until the dialog closes.
        /// </summary>
        public IActionResponse Connect()
        {
            var f = new LoginForm(this);
            f.ShowDialog();
            return f._Response;
        }

        /// <summary>
        /// Reads the credentials block written by GetWorkSpace. Children apply in document order,
        /// so when both Password and ProtectedPassword appear the later one wins. ProtectedPassword
        /// is Base64 of data protected with DPAPI for the current Windows user, so only that user
        /// can unprotect it. Account is the integer value of AccountType.
        /// </summary>
        public IActionResponse Connect(XmlElement credentials)
        {
            if (credentials != null && credentials.Name == "Credentials")
            {
                foreach (XmlElement element in credentials.ChildNodes)
                    switch (element.Name)
                    {
                        case "Login": _loginId = element.InnerText;
                            break;
                        case "Password": _password = element.InnerText;
                            break;
                        case "ProtectedPassword": _password = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(element.InnerText), null, DataProtectionScope.CurrentUser));
                            break;
                        case "Account": AccountType = (AccountType)int.Parse(element.InnerText);
                            break;
                    }

                // Blocks for up to ConnectThreadWaitTimeout, then reports from ConnectionStatus,
                // since the worker thread returns nothing.
                WaitConnectToForex();

                return ConnectionStatus == ConnectionStatus.Connected
                           ? new ActionResponse(true, "Success", "")
                           : new ActionResponse(false, "Not connected", "");
            }

            // A null element, or one with another name, is rejected before any field changes.
            return new ActionResponse(false, "Invalid credentials", "");
        }

        /// <summary>
        /// Disconnects only from the Connected state, clearing ConnectionError first so the drop is
        /// not reported as a failure; ConnectToForex disconnects again before it starts anyway.
        /// </summary>
        public IActionResponse Reconnect()
        {
            if (ConnectionStatus == ConnectionStatus.Connected)
            {
                ConnectionError = ConnectionError.None;
                Disconnect();
            }

            WaitConnectToForex();

            return ConnectionStatus == ConnectionStatus.Connected
                       ? new ActionResponse(true, "Success", "")
                       : new ActionResponse(false, "Not connected", "");
        }

        /// <summary>
        /// Runs the connect sequence on its own thread so the caller's wait is bounded: Join
        /// returns after at most 30 s, and the thread is then aborted whether or not it has
        /// finished.
        /// </summary>
        private void WaitConnectToForex()
        {
            var connectThread = new Thread(ConnectToForex);
            connectThread.Start();

            connectThread.Join(ConnectThreadWaitTimeout);
            connectThread.Abort();
        }

        /// <summary>
        /// Disposing the timers stops further calendar and news refreshes. Stopping the rate
        /// service ends the price stream, and the status change fires ConnectionStatusChanged only
        /// if the status was different.
        /// </summary>
        public void Disconnect()
        {
            if (_economicCalendarTimer != null)
                _economicCalendarTimer.Dispose();

            if (_indicesTimer != null)
                _indicesTimer.Dispose();

            if (_newsTimer != null)
                _newsTimer.Dispose();

            if (_rateService != null)
                _rateService.Stop();

            ConnectionStatus = ConnectionStatus.Disconnected;
        }

        private readonly Dictionary<string, int> _availableForms;

        /// <summary>
        /// Raises SubscriptionChanged with empty arguments; it is called only from the rate-service
        /// handler.
        /// </summary>
        private void OnSubscriptionChanged()
        {
            if (SubscriptionChanged != null)
                SubscriptionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Dispatches by form name. An unknown name does nothing and still returns a default
        /// ActionResponse. settings may be null, as DoAction passes it.
        /// </summary>
        public IActionResponse ShowForm(string formName, IEnumerable<UTParameter> settings)
        {
            switch (formName)
            {
                case FormBalance:
                    ShowBalance(settings);
                    break;
                case FormPositions:
                    ShowPositions(settings);
                    break;
                case FormPendingOrders:
                    ShowOrders(settings);
                    break;
                case FormTransactions:
                    ShowTransactions(settings);
                    break;
                case FormWatchList:
                    ShowWatchList();
                    break;
                case FormTradingPanel:
                    ShowTradingPanel(settings);
                    break;
                case FormEconomicCalendar:
                    ShowEconomicCalendar(settings);
                    break;
                case FormIndices:
                    ShowIndices(settings);
                    break;
                case FormNews:
                    ShowNews(settings);
                    break;
                case FormFxMarketReports:
                    ShowFxMarketReports(settings);
                    break;
                case FormPairSettings:
                    ShowPairSettings(settings);
                    break;
                case Help:
                    ShowHelp();
                    break;
            }

            return new ActionResponse();
        }

        /// <summary>
        /// Each modeless window is listed before it is shown and unlisted by UtFormClosed. It is
        /// owned by the host's main form, so it stays above that form and minimizes with it.
        /// </summary>
        private void ShowBalance(IEnumerable<UTParameter> settings)
        {
            var form = new BalanceForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            form.Show(ApplicationManager.ApplicationMainForm);
        }

        private void ShowPositions(IEnumerable<UTParameter> settings)
        {
            var form = new OpenPositionsForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            // Positions is the one window here that can be shown without an owner when no host is
            // set.
            if (ApplicationManager == null)
                form.Show();
            else
                form.Show(ApplicationManager.ApplicationMainForm);
        }

        private void ShowOrders(IEnumerable<UTParameter> settings)
        {
            var form = new OrdersForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            form.Show(ApplicationManager.ApplicationMainForm);
        }

        private void ShowTransactions(IEnumerable<UTParameter> settings)
        {
            var form = new TransactionsForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            form.Show(ApplicationManager.ApplicationMainForm);
        }

        /// <summary>
        /// The watch list belongs to the host, so nothing is tracked here.
        /// </summary>
        private void ShowWatchList()
        {
            ApplicationManager.ShowWatchList();
        }

        private void ShowTradingPanel(IEnumerable<UTParameter> settings)
        {
            var form = new TradingPanelForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            form.Show(ApplicationManager.ApplicationMainForm);
        }

        private void ShowEconomicCalendar(IEnumerable<UTParameter> settings)
        {
            var form = new EconomicCalendarForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            form.Show(ApplicationManager.ApplicationMainForm);
        }

        private void ShowIndices(IEnumerable<UTParameter> settings)
        {
            var form = new IndicesForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            form.Show(ApplicationManager.ApplicationMainForm);
        }

        private void ShowNews(IEnumerable<UTParameter> settings)
        {
            var form = new NewsForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            form.Show(ApplicationManager.ApplicationMainForm);
        }

        private void ShowFxMarketReports(IEnumerable<UTParameter> settings)
        {
            var form = new CommentariesForm(this, settings);
            _openedForms.Add(form);
            form.FormClosed += UtFormClosed;
            form.Show(ApplicationManager.ApplicationMainForm);
        }

        /// <summary>
        /// Shown modally and never added to _openedForms, so GetWorkSpace does not save it and
        /// ClearWorkSpace does not close it.
        /// </summary>
        private void ShowPairSettings(IEnumerable<UTParameter> settings)
        {
            var form = new PairSettingForm(this, settings);
            form.ShowDialog(ApplicationManager.ApplicationMainForm);
        }

        /// <summary>
        /// Opens the help file with its associated program; a missing file or handler raises an
        /// exception that is swallowed here, so the call then has no visible effect.
        /// </summary>
        private static void ShowHelp()
        {
            try
            {
                Process.Start(Application.StartupPath + "\\" + HelpFileName);
            }
            catch (Exception x)
            {
            }
        }

        public event ShowChartEventHandler OnShowChart;

        /// <summary>
        /// Charts are drawn by whoever handles OnShowChart; with no handler the call does nothing.
        /// </summary>
        public void ShowChart(string symbol, ChartType chartType, ChartPeriodicity periodicity, string taFunctions)
        {
            if (OnShowChart != null)
                OnShowChart(this, symbol, chartType, periodicity, taFunctions);
        }

        /// <summary>
        /// Builds XML fragments for the host's workspace file: one Credentials block, then one Form
        /// element per open window with its state pairs as child elements named by key. It works on
        /// a copy of the window list, so the loop is unaffected if _openedForms changes meanwhile.
        /// </summary>
        public string GetWorkSpace()
        {
            var builder = new StringBuilder();
            var arr = new IUTForm[_openedForms.Count];
            _openedForms.CopyTo(arr, 0);

            builder.AppendLine("\t\t<Credentials>");
            // The password is kept for this user of this machine only (Connect reads it back).
            builder.AppendLine(string.Format("\t\t\t<Login>{0}</Login>", SecurityElement.Escape(_loginId)));
            builder.AppendLine(string.Format("\t\t\t<ProtectedPassword>{0}</ProtectedPassword>", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(_password), null, DataProtectionScope.CurrentUser))));
            // Written as the enum's integer, which Connect(XmlElement) reads back with int.Parse.
            builder.AppendLine(string.Format("\t\t\t<Account>{0}</Account>", (int)AccountType));
            builder.AppendLine("\t\t</Credentials>");

            for (int k = 0; k < arr.Length; k++)
            {
                var type = arr[k].Type;
                var state = arr[k].State;

                builder.AppendLine(string.Format("\t\t<Form Type=\"{0}\">", type));

                // Keys become element names and values are written as they are, with no escaping.
                foreach (var s in state)
                    builder.AppendLine(string.Format("\t\t\t<{0}>{1}</{0}>", s.Key, s.Value));

                builder.AppendLine("\t\t</Form>");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Restores and activates every tracked window. Each one is cast to Form, so everything put
        /// in _openedForms must be a Form.
        /// </summary>
        public void ShowWorkSpace()
        {
            foreach (var utForm in _openedForms)
            {
                ((Form)utForm).WindowState = FormWindowState.Normal;
                ((Form)utForm).Activate();
            }
        }

        /// <summary>
        /// Minimizes every tracked window; ShowWorkSpace brings them back.
        /// </summary>
        public void HideWorkSpace()
        {
            foreach (var utForm in _openedForms)
            {
                ((Form)utForm).WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Closing a window raises FormClosed, and UtFormClosed then removes it from _openedForms,
        /// so the loop runs over a copy. Close is marshalled to each window's own thread through
        /// Invoke. A failure for one window is swallowed, and the remaining windows are still
        /// closed.
        /// </summary>
        public void ClearWorkSpace()
        {
            var arr = new IUTForm[_openedForms.Count];
            _openedForms.CopyTo(arr, 0);

            for (int i = 0; i < arr.Length; i++)
            {
                try
                {
                    ((Form)arr[i]).Invoke(new CloseFormInvoker(CloseOpenedForm), (Form)arr[i]);
                }
                catch (Exception x)
                {
                }
            }
        }

        /// <summary>
        /// Delegate type Invoke needs to run CloseOpenedForm on a window's thread.
        /// </summary>
        private delegate void CloseFormInvoker(Form form);

        private static void CloseOpenedForm(Form form)
        {
            form.Close();
        }

        /// <summary>
        /// Unlisting keeps a closed window out of later saves and show or hide calls and drops the
        /// broker's reference to it; unhooking detaches the handler. The cast failures this could
        /// hit are swallowed.
        /// </summary>
        private void UtFormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                _openedForms.Remove((IUTForm)sender);
                ((Form)sender).FormClosed -= UtFormClosed;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Local machine time, not server time.
        /// </summary>
        public DateTime Now
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// Members serve as column indexes into the margin blotter table, so their order must match
        /// the server's columns: PostedMargin is column 0, MarginFactor 3 and OpenPosition 6.
        /// </summary>
        private enum MarginBlotterFields
        {
            PostedMargin, RealizedProfit, UnrealizedProfit, MarginFactor, MarginBalance,
            TotalAvailable, OpenPosition, MaxDeal, UsdPostedMargin, UsdRealizedProfit
        }

        /// <summary>
        /// Column indexes for the order blotter in declaration order: Symbol is column 1,
        /// OrderBasis 8 and ASSP 12. Reordering these members changes which columns LoadOrders
        /// reads.
        /// </summary>
        private enum OrdersDsColumns
        {
            CustomerOrderReference, Symbol, BuySell, ContractValue, Price, OrderDate,
            ConfirmationNumber, OrderType, OrderBasis, Expiry, OrderStatus, NumericPrice,
            ASSP, TrailingPoints, CustomerDealReference
        }

        /// <summary>
        /// Market deal: the amount goes out invariantly and the side as B or S. After a reply that
        /// is not an exception, the positions window opens if asked for and none is open yet, and
        /// this happens on a refused deal too. An exception returns at once without opening it.
        /// </summary>
        private IActionResponse DealRequestAtBest(string symbol, string action,
                                                    IConvertible amount,
                                                    bool showPositions)
        {
            var response = new ActionResponse();

            if (CheckPassword())
            {
                // For example, 1.5m goes out as "1.5" whatever the current culture.
                var sa = amount.ToString(CultureInfo.InvariantCulture);

                try
                {
                    if (AccountType == AccountType.Demo)
                    {
                        var rsp = _demoService.DealRequestAtBest(_loginId, _password, symbol, action, sa);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.Confirmation : rsp.ErrorDescription;
                    }
                    else
                    {
                        var rsp = _liveService.DealRequestAtBest(_loginId, _password, symbol, action, sa);
                        response.Success = rsp.Success;
                        response.Message = response.Success ? rsp.Confirmation : rsp.ErrorDescription;
                    }
                }
                catch
                {
                    response.Success = false;
                    response.Message = WebServiceError;
                    return response;
                }

                if (showPositions)
                {
                    // Matches open windows by their reported Type, so a second Positions window is
                    // not opened.
                    foreach (var frm in _openedForms)
                        if (frm.Type == FormPositions)
                            return response;

                    ShowForm(FormPositions, null);
                }

                return response;
            }

            response.Success = false;
            response.Message = InvalidPassword;

            return response;
        }

        private static bool CheckPassword()
        {
            return true;
        }

        /// <summary>
        /// Order matters here. Disconnect first stops the timers and rate service of any previous
        /// session, and auth must succeed before the account calls. LoadAccountInfo must run before
        /// LoadIInstrumentSettings, whose defaults come from _lotSize and _maxLotCount, and the
        /// rates-server key is fetched last. Any exception in these steps marks the session
        /// ServerDisconected and reports its message.
        /// </summary>
        private void ConnectToForex()
        {
            Disconnect();
            Information("Connecting...");
            ConnectionStatus = ConnectionStatus.Connecting;

            try
            {
                // Runs before the login check. Problems in its reply are ignored, but a failure to
                // send the request ends the connect attempt through the catch below.
                CheckOwner();

                if (!LoadAuthInfo())
                {
                    // The error is set before the status so ConnectionStatusChanged handlers can
                    // already see why.
                    ConnectionError = ConnectionError.InvalidUserNameAndPassword;
                    ConnectionStatus = ConnectionStatus.Disconnected;
                    Information("Invalid User Name or Password.");
                    return;
                }

                LoadAccountInfo();
                LoadIInstrumentSettings();

                var ratesAuth = LoadRatesServerAuth();
                _rateService.Start(Host, Port, ratesAuth, 10000);

                // A GBP account needs GBP/USD prices for CrossCoefficient. If that pair is not
                // subscribed, the current names plus GBP/USD, e.g. "EUR/USD,USD/JPY,GBP/USD", are
                // saved as the subscription, and the rate service is stopped and started again.
                // SubscriptionChanged is held off meanwhile, because a raised event leads
                // RateServiceOnSubscriptionChanged to ask the host for a reconnect.
                if (BaseCurrency == "GBP" && !_rateService.InstrumentsKeys.ContainsKey("GBP/USD"))
                {
                    var instruments = string.Empty;

                    foreach (var name in GetSubscribedInstrumentNames())
                        instruments += name + ",";

                    instruments += "GBP/USD";

                    _rateService.AllowSubscriptionChangedEvent = false;
                    SubscribeToInstruments(instruments);
                    _rateService.Stop();
                    _rateService.Start(Host, Port, ratesAuth, 10000);
                    _rateService.AllowSubscriptionChangedEvent = true;
                }

                // Connected is set before the cross pair is looked up and before positions and
                // orders load, so the first position and balance events arrive after the status
                // event.
                ConnectionStatus = ConnectionStatus.Connected;

                if (BaseCurrency == "GBP")
                    _crossPair = GetInstrument("GBP/USD");

                // Both loads run on thread-pool delegates with throwExceptions false, so a failure
                // comes back as a return value that is not read here.
                Func<bool, Exception> loadPositions = LoadOpenPositions;
                loadPositions.BeginInvoke(false, null, loadPositions);

                Func<bool, Exception> loadOrders = LoadOrders;
                loadOrders.BeginInvoke(false, null, loadOrders);
            }
            catch (Exception ex)
            {
                ConnectionError = ConnectionError.ServerDisconected;
                ConnectionStatus = ConnectionStatus.Disconnected;
                Information(ex.Message);
            }

            // Each starter loads once and then creates its refresh timer; they run whether or not
            // the connect succeeded.
            Func<bool, Exception> calendar = StartEconomicCalendarLoading;
            calendar.BeginInvoke(false, null, calendar);

            Func<bool, Exception> indices = StartIndicesLoading;
            indices.BeginInvoke(false, null, indices);

            Func<bool, Exception> news = StartNewsAndCommentsLoading;
            news.BeginInvoke(false, null, news);
        }

        /// <summary>
        /// Bounds how long WaitConnectToForex waits for the connect thread, in milliseconds.
        /// </summary>
        private const int ConnectThreadWaitTimeout = 30000;
        /// <summary>
        /// Demo accounts use the demo rates host setting; every other account type uses the live
        /// one.
        /// </summary>
        private string Host
        {
            get { return AccountType == AccountType.Demo ? Properties.Settings.Default.DemoRatesHost : Properties.Settings.Default.LiveRatesHost; }
        }
        private static int Port
        {
            get { return 3020; }
        }
        /// <summary>
        /// Brand code sent with the account, rates-auth, calendar, subscription and pair-setting
        /// calls. LiveUs and LiveUk each have their own code, and Demo or any other type falls to
        /// the default.
        /// </summary>
        private string Brand
        {
            get
            {
                switch (AccountType)
                {
                    case AccountType.LiveUs:
                        return "FRXC";
                    case AccountType.LiveUk:
                        return "GCUK";
                    default:
                        return "COPK";
                }
            }
        }

        /// <summary>
        /// A subscription change on the rate service is passed on first as SubscriptionChanged and
        /// then as a NeedReconnect request to the host.
        /// </summary>
        private void RateServiceOnSubscriptionChanged()
        {
            OnSubscriptionChanged();
            if (NeedReconnect != null)
                NeedReconnect(this, "Pair subscription changed.");
        }

        /// <summary>
        /// The error is set first so the status event raised inside Disconnect already carries it.
        /// </summary>
        private void RateServiceConnectionLost(Exception ex)
        {
            ConnectionError = ConnectionError.ServerDisconected;
            Disconnect();
        }

        /// <summary>
        /// A deal changes positions, balance and deals, and LoadOpenPositions reloads all three.
        /// throwExceptions is true, so a failure propagates to the code raising the event.
        /// </summary>
        private void RateServiceDealed()
        {
            LoadOpenPositions(true);
        }

        /// <summary>
        /// Positions are reloaded before orders because LoadOrders writes ASSP stop and limit
        /// prices onto the position objects that LoadOpenPositions has just rebuilt.
        /// </summary>
        private void RateServiceOrderChanged()
        {
            LoadOpenPositions(true);
            LoadOrders(true);
        }

        /// <summary>
        /// Forwards status text to OnInformation handlers; with none attached the text is dropped.
        /// </summary>
        private void Information(string info)
        {
            if (OnInformation != null)
                OnInformation(this, info);
        }

        /// <summary>
        /// Sends the version, instance GUID, login and account type, encoded by SmallCipher, as
        /// form field data with c set to 1, then decodes an appdata XML reply. The reply's
        /// canupdate, currentversion and vendormessage decide what is shown to the user through the
        /// host. Any failure while reading or parsing the reply is swallowed and leaves the
        /// defaults, and then nothing is shown.
        /// </summary>
        private void CheckOwner()
        {
            var dom = new XmlDocument();

            var version = Version.ToString();
            // Fields are separated by tabs: version, a literal u, the GUID, the login, and the
            // account type's integer.
            var e = string.Format("{0}\tu\t{1}\t{2}\t{3}", version, GUID, _loginId, (int)AccountType);

            e = SmallCipher.encode(e);

            var qp = new QueryParameters();
            qp.AddParam("data", e);
            qp.AddParam("c", "1");

            var rq = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(CheckOwnerUrl));
            rq.Method = "POST";
            rq.ContentType = "application/x-www-form-urlencoded";
            rq.AllowWriteStreamBuffering = true;
            // Writing the request sits outside the try, so a network failure here propagates to
            // ConnectToForex and aborts the connect.
            var os = rq.GetRequestStream();
            var databuffer = qp.GetBytes();
            os.Write(databuffer, 0, databuffer.Length);
            os.Close();

            bool success = false;
            string errordescription = string.Empty;
            string currentversion = string.Empty;
            bool canupdate = false;
            string vendormessage = string.Empty;

            try
            {
                using (var rp = (HttpWebResponse)rq.GetResponse())
                {
                    if (rp.StatusCode == HttpStatusCode.OK)
                    {
                        var reader = new System.IO.StreamReader(rp.GetResponseStream());
                        var data = reader.ReadToEnd();

                        e = SmallCipher.decode(data);

                        dom.LoadXml(e);
                        
                        var root = dom.DocumentElement;
                        if (root != null)
                        {
                            // A root with any other name throws, and the catch below absorbs it,
                            // leaving the defaults.
                            if (root.Name.ToLower() != "appdata")
                                throw new Exception();

                            foreach (XmlElement element in root.ChildNodes)
                            {
                                switch (element.Name.ToLower())
                                {
                                    case "success":
                                        success = element.InnerText == "1";
                                        break;
                                    case "errordescription":
                                        errordescription = element.InnerText;
                                        break;
                                    case "currentversion":
                                        currentversion = element.InnerText;
                                        break;
                                    case "canupdate":
                                        canupdate = element.InnerText == "1";
                                        break;
                                    case "vendormessage":
                                        vendormessage = element.InnerText;
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }

                }
            }
            catch (Exception x)
            {
                
            }
            
            e = string.Empty;
            
            // A version notice and a vendor message are joined into one host call, notice first.
            if (canupdate)
            {
                e = string.Format("Forex.com Broker : Version {0} is now available.\r\n", currentversion);
            }

            if (!string.IsNullOrEmpty(vendormessage))
                e += vendormessage;

            if (!string.IsNullOrEmpty(e))
                ApplicationManager.ShowVendorMessage(e);
        }

        /// <summary>
        /// Posts userId and password as a form to the demo or live auth URL with a 20 s timeout. It
        /// returns false on a non-OK status, an empty body or a missing root; otherwise the result
        /// is the success element parsed as a bool. Token and chartingservice are stored as they
        /// come. Failures reading the reply surface as WebServiceError, while errors while writing
        /// the request pass through unchanged.
        /// </summary>
        private bool LoadAuthInfo()
        {
            bool result = false;

            var qp = new QueryParameters();
            qp.AddParam("userId", _loginId);
            qp.AddParam("password", _password);

            var url = AccountType == AccountType.Demo
                          ? Properties.Settings.Default.DemoAuthenticationUrl
                          : Properties.Settings.Default.LiveAuthenticationUrl;

            var rq = (HttpWebRequest)WebRequest.Create(Uri.EscapeUriString(url));
            rq.Method = "POST";
            rq.Timeout = 20000;
            rq.ContentType = "application/x-www-form-urlencoded";
            rq.AllowWriteStreamBuffering = true;
            var os = rq.GetRequestStream();
            var databuffer = qp.GetBytes();
            os.Write(databuffer, 0, databuffer.Length);
            os.Close();

            try
            {
                using (var rp = (HttpWebResponse)rq.GetResponse())
                {
                    if (rp.StatusCode != HttpStatusCode.OK)
                        return false;

                    string data;

                    using (var reader = new System.IO.StreamReader(rp.GetResponseStream()))
                        data = reader.ReadToEnd();

                    if (string.IsNullOrEmpty(data))
                        return false;

                    var dom = new XmlDocument();
                    dom.LoadXml(data);

                    var root = dom.DocumentElement;
                    if (root == null)
                        return false;

                    foreach (XmlElement element in root.ChildNodes)
                    {
                        switch (element.Name.ToLower())
                        {
                            case "success":
                                // bool.Parse accepts True or False in any letter case, so a value
                                // such as 1 throws and ends up as WebServiceError.
                                result = bool.Parse(element.InnerText);
                                break;
                            case "token":
                                _token = element.InnerText;
                                break;
                            case "chartingservice":
                                // A value of the form A$B gives two entries, which
                                // GetHistoricRates tries in that order.
                                _chartServices = element.InnerText.Split('$');
                                break;
                        }
                    }
                }
            }
            catch
            {
                throw new Exception(WebServiceError);
            }

            return result;
        }

        /// <summary>
        /// Any failure, including Success false, turns into WebServiceError, so the caller cannot
        /// tell a refused account from an outage.
        /// </summary>
        private void LoadAccountInfo()
        {
            try
            {
                if (AccountType == AccountType.Demo)
                {
                    var account = _demoService.GetAccountObject(_loginId, _password, Brand, "");

                    if (!account.Success)
                        throw new Exception();

                    _maxLotCount = account.MaxTradeLots;
                    _lotSize = account.TradeLotSize;
                    BaseCurrency = account.BaseCCY;
                }
                else
                {
                    var account = _liveService.GetAccountObject(_loginId, _password, Brand, "");

                    if (!account.Success)
                        throw new Exception();

                    _maxLotCount = account.MaxTradeLots;
                    _lotSize = account.TradeLotSize;
                    BaseCurrency = account.BaseCCY;
                }
            }
            catch
            {
                throw new Exception(WebServiceError);
            }
        }

        /// <summary>
        /// The rates-server key must be exactly 32 characters; any other length is reported as a
        /// bad login. That AuthenticationException passes through unchanged, while every other
        /// exception becomes WebServiceError.
        /// </summary>
        private string LoadRatesServerAuth()
        {
            try
            {
                var result = AccountType == AccountType.Demo
                                 ? _demoService.GetRatesServerAuth(_loginId, _password, Brand)
                                 : _liveService.GetRatesServerAuth(_loginId, _password, Brand);

                if (result.Length != 32)
                    throw new AuthenticationException("Invalid User Name or Password.");

                return result;
            }
            catch (AuthenticationException)
            {
                throw;
            }
            catch
            {
                throw new Exception(WebServiceError);
            }
        }

        private void OnOpenPositionsChanged()
        {
            if (OpenPositionsChanged != null)
                OpenPositionsChanged(this, null);
        }

        /// <summary>
        /// Rebuilds positions while holding the list's lock. It fetches the position blotter,
        /// clears the list, reloads the balance, and adds a position for each row with a non-zero
        /// contract and a known instrument. It then reloads deals, raises OpenPositionsChanged and
        /// recomputes the balance. Any exception in these steps is replaced by WebServiceError,
        /// thrown or returned as throwExceptions asks; null means success.
        /// </summary>
        private Exception LoadOpenPositions(bool throwExceptions)
        {
            try
            {
                lock (_openPositions)
                {
                    DataSet ds;
                    try
                    {
                        ds = AccountType == AccountType.Demo
                                 ? _demoService.GetPositionBlotterDataSet(_loginId, _password)
                                 : _liveService.GetPositionBlotterDataSet(_loginId, _password);
                    }
                    catch
                    {
                        throw new Exception(WebServiceError);
                    }

                    // The fetch comes first, so a failed call leaves the old positions in place.
                    OpenPositionsClear();
                    LoadBalance();

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // The contract value is cast to int, which truncates: 2.7 becomes 2,
                            // and 0.5 becomes 0, so that row is skipped.
                            var contractValue = (int)Converters.ToDecimal(row["ContractPosition"]);

                            if (contractValue == 0) continue;

                            var symbol = row["Symbol"].ToString();
                            // Rows for symbols the rate service does not hold are left out.
                            var instr = _rateService.GetInstrumentByName(symbol);

                            if (instr == null) continue;

                            var pos = new OpenPosition(instr)
                            {
                                AvPrice = Converters.ToDecimal(row["AverageRate"]),
                                Lots = contractValue,
                                StopLoss = Converters.ToDecimal(row["StopRate"]),
                                Limit = Converters.ToDecimal(row["LimitRate"]),
                                AmountUSD = Converters.ToDecimal(row["USDValue"])
                            };

                            pos.Recalculate();
                            // A change on any position recomputes the balance; OpenPositionsClear
                            // removes this handler before the list is dropped.
                            pos.Changed += OnOpenPositionChanged;

                            _openPositions.Add(pos);
                        }
                    }

                    LoadTransactions();
                    OnOpenPositionsChanged();
                    RecalculateBalance();
                }
            }
            catch (Exception ex)
            {
                if (throwExceptions)
                    throw new Exception(WebServiceError);

                return new Exception(WebServiceError);
            }

            return null;
        }

        private void OnOpenPositionChanged(object sender, EventArgs e)
        {
            RecalculateBalance();
        }

        /// <summary>
        /// Unhooks before clearing so discarded positions stop triggering balance recalculation.
        /// </summary>
        private void OpenPositionsClear()
        {
            lock (_openPositions)
            {
                foreach (OpenPosition t in _openPositions)
                {
                    lock (t)
                    {
                        t.Changed -= OnOpenPositionChanged;
                    }
                }

                _openPositions.Clear();
            }
        }

        /// <summary>
        /// Returns the first position with that symbol, or null; LoadOrders uses it to attach ASSP
        /// prices.
        /// </summary>
        private OpenPosition GetOpenPositionBySymbol(string symbol)
        {
            lock (_openPositions)
            {
                foreach (OpenPosition t in _openPositions)
                {
                    if (t.Instrument.Symbol == symbol)
                        return t;
                }
            }

            return null;
        }

        private void OnBalanceChanged()
        {
            if (BalanceChanged != null)
                BalanceChanged(this, null);
        }

        /// <summary>
        /// Called from LoadOpenPositions under its lock. The fields are zeroed only after a
        /// successful fetch, then filled from row 0 by MarginBlotterFields index; an empty table
        /// leaves them at zero. A cell that cannot be read raises the protocol-changed exception.
        /// </summary>
        private void LoadBalance()
        {
            DataSet ds;
            try
            {
                ds = AccountType == AccountType.Demo
                         ? _demoService.GetMarginBlotterDataSet(_loginId, _password)
                         : _liveService.GetMarginBlotterDataSet(_loginId, _password);
            }
            catch
            {
                throw new Exception(WebServiceError);
            }

            _balance.PostedMargin = 0;
            _balance.RealizedProfit = 0;
            _balance.MarginFactor = 0;
            _balance.OpenPosition = 0;
            _balance.OpenPosition = 0;
            // UnrealizedProfit stays zero here until RecalculateBalance sums it from the
            // positions.
            _balance.UnrealizedProfit = 0;

            try
            {
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    _balance.PostedMargin = Converters.ToDecimal(ds.Tables[0].Rows[0][(int)MarginBlotterFields.PostedMargin]);
                    _balance.RealizedProfit = Converters.ToDecimal(ds.Tables[0].Rows[0][(int)MarginBlotterFields.RealizedProfit]);
                    _balance.MarginFactor = Converters.ToDecimal(ds.Tables[0].Rows[0][(int)MarginBlotterFields.MarginFactor]);
                    _balance.OpenPosition = Converters.ToDecimal(ds.Tables[0].Rows[0][(int)MarginBlotterFields.OpenPosition]);
                }
            }
            catch
            {
                throw new Exception(":GetBalance() - Protocol changed");
            }
        }

        /// <summary>
        /// Sums each position's AmountUSD and ProfitLoss under that position's lock, then divides
        /// both by CrossCoefficient: 12,500 and 250 with a coefficient of 1.25 give 10,000 and 200.
        /// The OpenPosition value from the margin blotter is overwritten by this sum.
        /// </summary>
        private void RecalculateBalance()
        {
            decimal openPosition = 0;
            decimal unrealizedProfit = 0;

            lock (_openPositions)
            {
                foreach (OpenPosition p in _openPositions)
                {
                    lock (p)
                    {
                        openPosition += p.AmountUSD;
                        unrealizedProfit += p.ProfitLoss;
                    }
                }
            }

            _balance.OpenPosition = openPosition / CrossCoefficient;
            _balance.UnrealizedProfit = unrealizedProfit / CrossCoefficient;
            // Recalculate runs after both totals are set, and BalanceChanged is raised last.
            _balance.Recalculate();

            OnBalanceChanged();
        }

        private void OnTransactionsChanged()
        {
            if (TransactionsChanged != null)
                TransactionsChanged(this, null);
        }

        /// <summary>
        /// Rebuilds deals under the list's lock. The list is cleared before the fetch, so a failed
        /// call leaves it empty. Lots are ContractValue divided by the pair's TradeSize, so 250,000
        /// over 100,000 gives 2.5, and a symbol missing from _instrumentSettings throws. Any
        /// failure surfaces as one protocol-changed message, which LoadOpenPositions in turn
        /// replaces with WebServiceError.
        /// </summary>
        private void LoadTransactions()
        {
            try
            {
                DataSet ds;

                lock (_transactions)
                {
                    _transactions.Clear();

                    try
                    {
                        ds = AccountType == AccountType.Demo
                                 ? _demoService.GetDealBlotterDataSet(_loginId, _password)
                                 : _liveService.GetDealBlotterDataSet(_loginId, _password);
                    }
                    catch
                    {
                        throw new Exception(WebServiceError);
                    }

                    try
                    {
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            foreach (DataRow row in ds.Tables[0].Rows)
                            {
                                var sym = row["Symbol"].ToString();
                                var lots = Converters.ToDecimal(row["ContractValue"]) / _instrumentSettings[sym].TradeSize;

                                // Only an exact B, in any letter case, is a buy. The parsed trade
                                // date is moved forward five hours before it is stored.
                                var transaction = new Transaction
                                {
                                    Symbol = sym,
                                    BuySell = row["BuySell"].ToString().ToUpper() == "B" ? BuySellMode.Buy : BuySellMode.Sell,
                                    Lots = lots,
                                    Price = Converters.ToDecimal(row["Price"]),
                                    Date = Converters.ToDateIndependent(row["TradeDate"].ToString()).AddHours(5)
                                };

                                _transactions.Add(transaction);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        throw new Exception("WebService: LoadTransactions protocol is changed.");
                    }
                }

                OnTransactionsChanged();
            }
            catch (Exception e)
            {
                throw new Exception("WebService: LoadTransactions protocol is changed.");
            }
        }

        private void OnOrdersChanged()
        {
            if (OrdersChanged != null)
                OrdersChanged(this, null);
        }

        /// <summary>
        /// Fetches first, so a failed fetch leaves orders and position stop and limit values
        /// untouched. Then every position's stop and limit are zeroed, orders are rebuilt from the
        /// blotter by OrdersDsColumns index, and each ASSP order copies its price onto the matching
        /// position. Zeroing first means a cancelled ASSP order also clears its position's value.
        /// </summary>
        private Exception LoadOrders(bool throwExceptions)
        {
            DataSet ds;
            try
            {
                ds = AccountType == AccountType.Demo
                         ? _demoService.GetOrderBlotterDataSet(_loginId, _password)
                         : _liveService.GetOrderBlotterDataSet(_loginId, _password);
            }
            catch (Exception)
            {
                if (throwExceptions)
                    throw new Exception(WebServiceError);

                return new Exception(WebServiceError);
            }

            try
            {
                lock (_openPositions)
                {
                    foreach (OpenPosition pos in _openPositions)
                    {
                        pos.Limit = 0;
                        pos.StopLoss = 0;
                    }
                }

                // With no table, the orders list is left as it was and no event is raised, though
                // the positions have already been zeroed.
                if (ds != null && ds.Tables.Count > 0)
                {
                    lock (_orders)
                    {
                        _orders.Clear();

                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            var instr = _rateService.GetInstrumentByName(row[(int)OrdersDsColumns.Symbol].ToString());
                            if (instr == null) continue;

                            // Codes map two ways. T means Limit and anything else Stop; SNG means
                            // Single and anything else OCO; EOD means EOD and anything else GTC;
                            // only an exact B is Buy.
                            var order = new Order(instr)
                            {
                                OrderId = row[(int)OrdersDsColumns.CustomerOrderReference].ToString(),
                                ASSP = Converters.ToBool(row[(int)OrdersDsColumns.ASSP]),
                                OrderBasis = row[(int)OrdersDsColumns.OrderBasis].ToString().ToUpper() == "T"
                                                 ? OrderBasis.Limit : OrderBasis.Stop,
                                OrderStatus = row[(int)OrdersDsColumns.OrderStatus].ToString(),
                                BuySell = row[(int)OrdersDsColumns.BuySell].ToString() == "B"
                                              ? BuySellMode.Buy : BuySellMode.Sell,
                                Lots = Converters.ToInt(row[(int)OrdersDsColumns.ContractValue]),
                                Price = Converters.ToDecimal(row[(int)OrdersDsColumns.Price]),
                                OrderType = row[(int)OrdersDsColumns.OrderType].ToString() == "SNG"
                                                ? ForexOrderType.Single : ForexOrderType.OCO,
                                Expiry = row[(int)OrdersDsColumns.Expiry].ToString() == "EOD"
                                             ? ExpiryType.EOD : ExpiryType.GTC,
                                OrderDate = Converters.ToDate(row[(int)OrdersDsColumns.OrderDate].ToString())
                            };

                            order.Recalculate();

                            if (order.ASSP)
                            {
                                var pos = GetOpenPositionBySymbol(instr.Symbol);

                                if (pos != null)
                                {
                                    lock (pos)
                                    {
                                        // A Stop-basis ASSP order sets the position's StopLoss,
                                        // and any other basis sets its Limit.
                                        if (order.OrderBasis == OrderBasis.Stop)
                                            pos.StopLoss = order.Price;
                                        else
                                            pos.Limit = order.Price;
                                    }
                                }
                            }

                            _orders.Add(order);
                        }
                    }

                    OnOrdersChanged();
                }
            }
            catch (Exception e)
            {
                // This loader keeps the full text of the original exception, stack trace included.
                if (throwExceptions)
                    throw new Exception(e.ToString());

                return new Exception(e.ToString());
            }

            return null;
        }

        /// <summary>
        /// Puts null items before all others and orders the rest by Date. LoadEconomicCalendar
        /// assigns Date as joined date and time text, so the sort follows that text.
        /// </summary>
        private class ForexEcItemComparer : IComparer<IForexCalendarItem>
        {
            public int Compare(IForexCalendarItem x, IForexCalendarItem y)
            {
                if (x == null)
                {
                    return y == null ? 0 : -1;
                }
                if (y == null) return 1;
                return x.Date.CompareTo(y.Date);
            }
        }

        private void OnEconomicCalendarChanged()
        {
            if (EconomicCalendarChanged != null)
                EconomicCalendarChanged(this, null);
        }

        /// <summary>
        /// Loads once on the calling thread. The timer then keeps firing every 15 minutes and
        /// starts each new load on a delegate thread, so a slow load can overlap the next one.
        /// </summary>
        private Exception StartEconomicCalendarLoading(bool throwExceptions)
        {
            var e = LoadEconomicCalendar(throwExceptions);

            _economicCalendarTimer = new System.Timers.Timer(CalendarRefreshTime);
            _economicCalendarTimer.Elapsed += new ElapsedEventHandler((sender, eventArgs) =>
            {
                Func<bool, Exception> func = LoadEconomicCalendar;
                func.BeginInvoke(false, null, new object());
            });
            
            _economicCalendarTimer.Enabled = true;

            return e;
        }

        /// <summary>
        /// A failed service call returns or throws WebServiceError. An empty reply returns null and
        /// keeps the current list. Only EconomicCalendar children of the root become items, and a
        /// missing date or time leaves that part of Date empty.
        /// </summary>
        private Exception LoadEconomicCalendar(bool throwExceptions)
        {
            string xml;

            try
            {
                xml = AccountType == AccountType.Demo
                          ? _demoService.GetEconomicCalendar(_loginId, _password, Brand, "en")
                          : _liveService.GetEconomicCalendar(_loginId, _password, Brand, "en");
            }
            catch (Exception)
            {
                if (throwExceptions)
                    throw new Exception(WebServiceError);

                return new Exception(WebServiceError);
            }

            if (string.IsNullOrEmpty(xml))
                return null;

            try
            {
                var dom = new XmlDocument();
                dom.LoadXml(xml);

                // Filled aside and then swapped in, so a window reading the calendar never meets a half-filled list.
                var economicCalendar = new List<IForexCalendarItem>();

                var root = dom.DocumentElement;
                if (root != null)
                    foreach (XmlElement item in root.ChildNodes)
                    {
                        if (item.Name != "EconomicCalendar")    continue;
                        var ci = new CalendarItem();
                        string d = string.Empty, t = string.Empty;
                        foreach (XmlElement element in item.ChildNodes)
                        {
                            switch (element.Name.ToLower())
                            {
                                case "date":
                                    d = element.InnerText.Trim();
                                    break;
                                case "time":
                                    t = element.InnerText.Trim();
                                    break;
                                case "country":
                                    ci.Country = element.InnerText.Trim();
                                    break;
                                case "indicator":
                                    ci.Indicator = element.InnerText.Trim();
                                    break;
                                case "period":
                                    ci.Period = element.InnerText.Trim();
                                    break;
                                case "previous":
                                    ci.Previous = element.InnerText.Trim();
                                    break;
                                case "forecast":
                                    ci.Forecast = element.InnerText.Trim();
                                    break;
                            }
                        }

                        // Date is text, the date and time joined by one space; with both missing
                        // it is a lone space.
                        ci.Date = d + " " + t;

                        economicCalendar.Add(ci);
                    }

                // Sorted before the swap, so readers never see an unsorted list.
                economicCalendar.Sort(new ForexEcItemComparer());
                _economicCalendar = economicCalendar;

                OnEconomicCalendarChanged();
            }
            catch (Exception e)
            {
                if (throwExceptions)
                    throw new Exception("WebService: Can not load Economic Calendar.");

                return new Exception("WebService: Can not load Economic Calendar.");
            }

            return null;
        }

        private void OnIndicesChanged()
        {
            if (IndicesChanged != null)
                IndicesChanged(this, null);
        }

        /// <summary>
        /// Loads once, then calls the tick handler directly, which loads a second time and starts
        /// the timer chain; the timer created here is disposed by that first tick.
        /// </summary>
        private Exception StartIndicesLoading(bool throwExceptions)
        {
            var e = LoadIndices(throwExceptions);
            
            _indicesTimer = new System.Timers.Timer(IndicesRefreshTime);
            IndicesTimerElapsed(null, null);

            return e;
        }

        /// <summary>
        /// One-shot chain: the current timer is disposed, the indices load, and a new timer is
        /// armed. The next load is therefore timed from the end of this one, so loads from this
        /// chain do not overlap. Errors from the load are ignored here.
        /// </summary>
        private void IndicesTimerElapsed(object sender, ElapsedEventArgs e)
        {
            _indicesTimer.Dispose();
            LoadIndices(false);
            // Disconnect has disposed the timer: the polling ends with it.
            if (ConnectionStatus == ConnectionStatus.Disconnected)
                return;
            _indicesTimer = new System.Timers.Timer(IndicesRefreshTime);
            _indicesTimer.Elapsed += IndicesTimerElapsed;
            _indicesTimer.Start();
        }

        /// <summary>
        /// Loads the XML straight from the indices URL. Each INDEX element, matched in any letter
        /// case, needs numbers that parse invariantly and a date with its time. One bad item aborts
        /// the whole load and leaves the previous list in place.
        /// </summary>
        private Exception LoadIndices(bool throwExceptions)
        {
            var dom = new XmlDocument();
            try
            {
                dom.Load(Properties.Settings.Default.IndicesUrl);

                // Filled aside and then swapped in, so a window reading the indices never meets a half-filled list.
                var indices = new List<IForexIndicesItem>();

                var root = dom.DocumentElement;
                if (root != null)
                    foreach (XmlElement item in root.ChildNodes)
                    {
                        if (item.Name.ToUpper() != "INDEX")    continue;
                        var indicesItem = new IndicesItem();
                        string d = string.Empty, t = string.Empty;
                        foreach (XmlElement element in item.ChildNodes)
                        {
                            switch (element.Name.ToLower())
                            {
                                case "symbol":
                                    indicesItem.Symbol = element.InnerText.Trim();
                                    break;
                                case "open":
                                    indicesItem.Open = decimal.Parse(element.InnerText.Trim(), NumberFormatInfo.InvariantInfo);
                                    break;
                                case "high":
                                    indicesItem.High = decimal.Parse(element.InnerText.Trim(), NumberFormatInfo.InvariantInfo);
                                    break;
                                case "low":
                                    indicesItem.Low = decimal.Parse(element.InnerText.Trim(), NumberFormatInfo.InvariantInfo);
                                    break;
                                case "previousclose":
                                    indicesItem.PreviousClose = decimal.Parse(element.InnerText.Trim(), NumberFormatInfo.InvariantInfo);
                                    break;
                                case "last":
                                    indicesItem.Last = decimal.Parse(element.InnerText.Trim(), NumberFormatInfo.InvariantInfo);
                                    break;
                                case "name":
                                    indicesItem.Name = element.InnerText.Trim();
                                    break;
                                case "date":
                                    d = element.InnerText.Trim();
                                    break;
                                case "time":
                                    t = element.InnerText.Trim();
                                    break;
                            }
                        }

                        // Date and time are joined with no separator to fit the pattern, so the
                        // date part must be exactly yyyyMMdd and the time HH:mm:ss.
                        indicesItem.Date = DateTime.ParseExact(d + t, "yyyyMMddHH:mm:ss", CultureInfo.InvariantCulture);

                        indices.Add(indicesItem);
                    }

                _indices = indices;
                OnIndicesChanged();
            }
            catch (Exception e)
            {
                if (throwExceptions)
                    throw new Exception("WebService: Can not load Indices.");

                return new Exception("WebService: Can not load Indices.");
            }

            return null;
        }

        private void OnNewsChanged()
        {
            if (NewsChanged != null)
                NewsChanged(this, null);
        }

        private void OnCommentariesChanged()
        {
            if (CommentariesChanged != null)
                CommentariesChanged(this, null);
        }

        /// <summary>
        /// News loads before commentaries, and if both fail the news error is returned. After that,
        /// the timer starts both feeds every 60 s on delegate threads.
        /// </summary>
        private Exception StartNewsAndCommentsLoading(bool throwExceptions)
        {
            var e = LoadNews(throwExceptions);
            var f = LoadCommentaries(throwExceptions);

            _newsTimer = new System.Timers.Timer(NewsRefreshTime);
            _newsTimer.Elapsed += new ElapsedEventHandler( (sender, args) =>
                                                           {
                                                                Func<bool, Exception> func = LoadNews;
                                                                func.BeginInvoke(false, null, new object());

                                                                func = LoadCommentaries;
                                                                func.BeginInvoke(false, null, new object());

                                                           } );

            _newsTimer.Enabled = true;

            return e ?? f;
        }

        /// <summary>
        /// The list is replaced only after LoadRSS returns, so a failed fetch keeps the previous
        /// headlines. The original exception is returned or rethrown, not replaced.
        /// </summary>
        private Exception LoadNews(bool throwExceptions)
        {
            try
            {
                _news = LoadRSS(Properties.Settings.Default.NewsRssUrl);

                OnNewsChanged();
            }
            catch (Exception x)
            {
                if (throwExceptions) throw;
                return x;
            }

            return null;
        }

        /// <summary>
        /// Same pattern as LoadNews for the commentaries feed URL.
        /// </summary>
        private Exception LoadCommentaries(bool throwExceptions)
        {
            try
            {
                _commentaries = LoadRSS(Properties.Settings.Default.CommentariesRssUrl);

                OnCommentariesChanged();
            }
            catch (Exception x)
            {
                if (throwExceptions) throw;
                return x;
            }

            return null;
        }

        /// <summary>
        /// Reads rss, then channel, then item elements, matching names in any letter case. For each
        /// child it takes the trimmed text of a leading CDATA section, or otherwise InnerText.
        /// pubDate is parsed with the current culture, so a date that culture cannot read aborts
        /// the whole feed.
        /// </summary>
        private static List<IRSS2Item> LoadRSS(string url)
        {
            var x = new XmlDocument();
            x.Load(url);

            RSSItem rss;
            var collection = new List<IRSS2Item>();

            var root = x.DocumentElement;
            if (root != null)
                foreach (XmlElement node in root.ChildNodes)
                {
                    if (node.Name.ToLower() != "channel") continue;

                    foreach (XmlElement item in node.ChildNodes)
                        if (item.Name.ToLower() == "item")
                        {
                            rss = new RSSItem();

                            foreach (XmlElement element in item.ChildNodes)
                            {
                                var s = element.FirstChild != null && element.FirstChild.NodeType == XmlNodeType.CDATA
                                            ? element.FirstChild.Value.Trim()
                                            : element.InnerText.Trim();

                                switch (element.Name.ToLower())
                                {
                                    case "title":
                                        rss.Title = s;
                                        break;
                                    case "description":
                                        rss.Description = s;
                                        break;
                                    case "category":
                                        rss.Category = s;
                                        break;
                                    case "pubdate":
                                        rss.pubDate = DateTime.Parse(s);
                                        break;
                                    case "publisher":
                                        rss.publisher = s;
                                        break;
                                    case "publishertitle":
                                        rss.publisherTitle = s;
                                        break;
                                    case "publisheremail":
                                        rss.publisherEmail = s;
                                        break;
                                }
                            }

                            collection.Add(rss);
                        }
                }

            return collection;
        }

        /// <summary>
        /// Records are split on '$' and fields on backslash, read as date, open, high, low, close.
        /// Records are read from last to first, so A$B$C yields C, B, A. Dates are parsed
        /// invariantly and converted to local time, and one bad record makes the whole result
        /// empty.
        /// </summary>
        private static List<IHistoricData> ParseChartData(string data)
        {
            var collection = new List<IHistoricData>();

            var items = data.Split('$');
            try
            {
                for (int i = items.Length - 1; i >= 0; i--)
                {
                    var cols = items[i].Split('\\');

                    var hd = new HistoricData
                    {
                        Date =
                            DateTime.Parse(cols[0], DateTimeFormatInfo.InvariantInfo).
                            ToLocalTime(),
                        Open = double.Parse(cols[1], NumberFormatInfo.InvariantInfo),
                        High = double.Parse(cols[2], NumberFormatInfo.InvariantInfo),
                        Low = double.Parse(cols[3], NumberFormatInfo.InvariantInfo),
                        Close = double.Parse(cols[4], NumberFormatInfo.InvariantInfo)
                    };

                    collection.Add(hd);
                }
            }
            catch
            {
                return new List<IHistoricData>();
            }
            
            return collection;
        }

        /// <summary>
        /// Member names are sent as text in the chart query, so renaming a member changes the
        /// request.
        /// </summary>
        private enum ChartTimeInterval
        {
            ONE_MINUTE,
            FIVE_MINUTE,
            FIFTEEN_MINUTE,
            THIRTY_MINUTE,
            ONE_HOUR,
            DAILY,
            WEEKLY,
            MONTHLY,
        }

        /// <summary>
        /// Any unlisted periodicity falls back to fifteen minutes, the same as DefaultPeriodicity.
        /// </summary>
        private static ChartTimeInterval GetChartTimeInterval(ChartPeriodicity periodicity)
        {
            switch (periodicity)
            {
                case ChartPeriodicity.Minute:
                    return ChartTimeInterval.ONE_MINUTE;
                case ChartPeriodicity.Minutes5:
                    return ChartTimeInterval.FIVE_MINUTE;
                case ChartPeriodicity.Minutes15:
                    return ChartTimeInterval.FIFTEEN_MINUTE;
                case ChartPeriodicity.Minutes30:
                    return ChartTimeInterval.THIRTY_MINUTE;
                case ChartPeriodicity.Hour:
                    return ChartTimeInterval.ONE_HOUR;
                case ChartPeriodicity.Day:
                    return ChartTimeInterval.DAILY;
                case ChartPeriodicity.Week:
                    return ChartTimeInterval.WEEKLY;
                case ChartPeriodicity.Month:
                    return ChartTimeInterval.MONTHLY;
                default:
                    return ChartTimeInterval.FIFTEEN_MINUTE;
            }
        }

        /// <summary>
        /// Tries each chart base URL in turn with the same query until one replies success true; a
        /// server that throws is skipped. An OK reply with an empty body ends the search at once
        /// with an empty list. It needs _chartServices from LoadAuthInfo.
        /// </summary>
        private List<IHistoricData> GetHistoricRates(string request)
        {
            bool success = false;
            string data = string.Empty;

            var result = new List<IHistoricData>();

            for (int i = 0; i < _chartServices.Length; i++)
            {
                try
                {
                    var rq = (HttpWebRequest)WebRequest.Create(_chartServices[i] + request);
                    using (var rp = (HttpWebResponse) rq.GetResponse())
                    {
                        if (rp.StatusCode == HttpStatusCode.OK)
                        {
                            var dom = new XmlDocument();

                            using (var stream = rp.GetResponseStream())
                            using (var reader = new System.IO.StreamReader(stream))
                            {
                                var s = reader.ReadToEnd();

                                if (string.IsNullOrEmpty(s))
                                    return result;

                                dom.LoadXml(s);
                            }

                            var root = dom.DocumentElement;
                            if (root != null)
                                foreach (XmlElement element in root.ChildNodes)
                                {
                                    switch (element.Name.ToLower())
                                    {
                                        case "success":
                                            success = bool.Parse(element.InnerText);
                                            break;
                                        case "data":
                                            data = element.InnerText;
                                            break;
                                    }
                                }
                        }
                    }
                }
                catch (Exception e)
                {
                    
                }

                // Stops at the first server whose reply set success, and the data from that reply
                // is what gets parsed.
                if (success)
                    break;
            }

            if (success)
                result = ParseChartData(data);

            return result;
        }
        
        public bool IsStreamingEnabled()
        {
            return true;
        }

        /// <summary>
        /// Maps hotkey actions onto existing calls. Market actions go through Buy and Sell without
        /// opening the positions window, and GetConfirmMessage flattens their message. Limit and
        /// stop actions become single orders with the given price and expiry, and any other action
        /// throws NotSupportedException.
        /// </summary>
        public IActionResponse DoTradingAction(decimal price, decimal amount, IInstrument instrument, ExpiryType expiryTypes,
                                               TradingHotKeysAction action)
        {
            switch (action)
            {
                case TradingHotKeysAction.BuyMarket:
                    // The cast holds because DealRequestAtBest returns an ActionResponse on every
                    // path.
                    var res1 = (ActionResponse) Buy(instrument.Symbol, amount, false);
                    res1.Message = GetConfirmMessage(res1);
                    return res1;
                case TradingHotKeysAction.SellMarket:
                    var res2 = (ActionResponse) Sell(instrument.Symbol, amount, false);
                    res2.Message = GetConfirmMessage(res2);
                    return res2;
                case TradingHotKeysAction.BuyLimit:
                    return PlaceSingleOrder(instrument.Symbol, expiryTypes, BuySellMode.Buy, amount, price, OrderBasis.Limit);
                case TradingHotKeysAction.SellLimit:
                    return PlaceSingleOrder(instrument.Symbol, expiryTypes, BuySellMode.Sell, amount, price, OrderBasis.Limit);
                case TradingHotKeysAction.BuyStopMarket:
                    return PlaceSingleOrder(instrument.Symbol, expiryTypes, BuySellMode.Buy, amount, price, OrderBasis.Stop);
                case TradingHotKeysAction.SellStopMarket:
                    return PlaceSingleOrder(instrument.Symbol, expiryTypes, BuySellMode.Sell, amount, price, OrderBasis.Stop);
                default:
                    throw new NotSupportedException("DoTradingAction");
            }
        }

        /// <summary>
        /// Same five-piece split as ShowDealResultMessageBox: pieces 2 to 4 lose their first two
        /// characters and are joined with ", " into one line. Messages of any other shape are
        /// returned unchanged.
        /// </summary>
        private static string GetConfirmMessage(IActionResponse actionResponse)
        {
            string msg = actionResponse.Message;
            var strs = msg.Split('>', '\n');

            if (strs.Length == 5)
            {
                string s = strs[2].Substring(2) + ", ";
                s += strs[3].Substring(2) + ", ";
                s += strs[4].Substring(2);

                msg = s;
            }

            return msg;
        }

        /// <summary>
        /// Runs a hotkey action. ShowCreateOrder opens a modal order editor with the instrument's
        /// symbol preselected, or an empty symbol when none is given, and disposes it after it
        /// closes. Actions not listed do nothing.
        /// </summary>
        public void DoAction(IInstrument instrument, HotKeysAction action)
        {
            switch (action)
            {
                case HotKeysAction.ShowChart:
                    ShowChart(instrument.Symbol, ChartType.Stick, DefaultPeriodicity, string.Empty);
                    break;
				case HotKeysAction.ShowCreateOrder:
                    var form = new EditOrderForm("", false, this);
                    var symbol = string.Empty;
                    if (instrument != null)
                        symbol = instrument.Symbol;
                    form.editOrderControl1.SelectSymbol(symbol);
                    form.ShowDialog(ApplicationManager.ApplicationMainForm);
                    form.Dispose();
					break;
                case HotKeysAction.ShowNews:
		            ShowNews(null);
					break;
				case HotKeysAction.ShowPositions:
		            ShowPositions(null);
					break;
				case HotKeysAction.ShowOrders:
		            ShowOrders(null);
					break;
                case HotKeysAction.ShowWatchList:
                    ApplicationManager.ShowWatchList();
                    break;
            }
        }

        private ConnectionStatus _connectionStatus;

        /// <summary>
        /// Saves the comma-separated subscription list. When the service fails with error number
        /// 2029, its Message is appended to the list and the save is retried, and this repeats as
        /// long as that error comes back. Exceptions become WebServiceError without a retry.
        /// </summary>
        internal ActionResponse SubscribeToInstruments(string instruments)
        {
            var response = new ActionResponse();
            string errorno;

            try
            {
                if (AccountType == AccountType.Demo)
                {
                    var rsp = _demoService.SaveUserProductSubscriptionSettings(_loginId, _password, Brand, instruments);
                    response.Success = rsp.Success;
                    response.Message = rsp.Message;
                    errorno = rsp.ErrorNo;
                }
                else
                {
                    var rsp = _liveService.SaveUserProductSubscriptionSettings(_loginId, _password, Brand, instruments);
                    response.Success = rsp.Success;
                    response.Message = rsp.Message;
                    errorno = rsp.ErrorNo;
                }
            }
            catch
            {
                response.Success = false;
                response.Message = WebServiceError;
                return response;
            }

            if (!response.Success && errorno == "2029")
                return SubscribeToInstruments(instruments + "," + response.Message);

            return response;
        }

        /// <summary>
        /// Lists the pairs the account may subscribe to, from columns 0 (symbol), 3 (subscribed)
        /// and 4 (can unsubscribe). Rows that are not subscribed keep CanUnsubscribe at its
        /// default. A missing table, or any failure while reading rows, is thrown with its message.
        /// </summary>
        internal List<AvailableInstrument> GetAvailableInstruments()
        {
            DataSet ds;
            var results = new List<AvailableInstrument>();

            try
            {
                ds = AccountType == AccountType.Demo
                         ? _demoService.GetProductSubscriptionRelationshipBlotterDataset(_loginId, _password, Brand)
                         : _liveService.GetProductSubscriptionRelationshipBlotterDataset(_loginId, _password, Brand);

            }
            catch
            {
                throw new Exception(WebServiceError);
            }

            try
            {
                if (ds != null && ds.Tables.Count > 0)
                {
                    AvailableInstrument inst;

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {

                        inst = new AvailableInstrument
                                   {
                                       Symbol = row[0] as string,
                                       Subscribed = (bool)row[3],
                                   };

                        if (inst.Subscribed)
                        {
                            // GBP/USD cannot be unsubscribed on a GBP account, because
                            // CrossCoefficient needs its prices.
                            if(this.BaseCurrency == "GBP" && inst.Symbol == "GBP/USD")
                            {
                                inst.CanUnsubscribe = false;
                            }
                            else 
                            {
                                inst.CanUnsubscribe = (bool) row[4];
                            }

                        }

                        results.Add(inst);
                    }

                }
                else
                    throw new Exception("Data unavailable.");
            }
            catch (Exception e)
            {
                // A partial list would read as unsubscribed pairs: the caller is told instead.
                throw new Exception(e.Message);
            }

            return results;
        }

        /// <summary>
        /// Must run after LoadAccountInfo. The dictionary is cleared only after the XML parses,
        /// then one entry is added per PairSettings element, starting from the account defaults and
        /// overridden by any fields present. A duplicate or missing symbol, or a value int.Parse
        /// rejects, fails the whole load with the can-not-load message and keeps the entries added
        /// so far.
        /// </summary>
        private void LoadIInstrumentSettings()
        {
            string xml;

            try
            {
                xml = AccountType == AccountType.Demo
                          ? _demoService.GetPairSettings(_loginId, _password, Brand)
                          : _liveService.GetPairSettings(_loginId, _password, Brand);
            }
            catch
            {
                throw new Exception(WebServiceError);
            }

            // An empty reply is treated as a failure here, unlike the calendar, because the pair
            // settings are needed later.
            if (string.IsNullOrEmpty(xml))
                throw new Exception("WebService: Can not load Instrument Settings.");

            try
            {
                var dom = new XmlDocument();
                dom.LoadXml(xml);

                _instrumentSettings.Clear();

                var root = dom.DocumentElement;
                if (root != null)
                    foreach (XmlElement item in root.ChildNodes)
                    {
                        if (item.Name != "PairSettings")    continue;
                        var pairSettings = new InstrumentSettings {TradeSize = _lotSize, MaxTradeLots = _maxLotCount};
                        foreach (XmlElement element in item.ChildNodes)
                        {
                            switch (element.Name.ToLower())
                            {
                                // The cccypair text becomes the dictionary key, so lookups such as
                                // the one in LoadTransactions must use the same symbol text.
                                case "cccypair":
                                    pairSettings.Symbol = element.InnerText;
                                    break;
                                case "detradesize":
                                    pairSettings.TradeSize = int.Parse(element.InnerText);
                                    break;
                                case "deordersize":
                                    pairSettings.OrderSize = int.Parse(element.InnerText);
                                    break;
                                case "dedefaulttradelots":
                                    pairSettings.DefaultTradelots = int.Parse(element.InnerText);
                                    break;
                                case "dedefaultorderlots":
                                    pairSettings.DefaultOrderLots = int.Parse(element.InnerText);
                                    break;
                                case "demaxtradelots":
                                    pairSettings.MaxTradeLots = int.Parse(element.InnerText);
                                    break;
                                case "decancelorderpips":
                                    pairSettings.CancelOrderPips = int.Parse(element.InnerText);
                                    break;
                                case "demaxorderpips":
                                    pairSettings.MaxOrderPips = int.Parse(element.InnerText);
                                    break;
                                case "demaxorderlots":
                                    pairSettings.MaxOrderLots = int.Parse(element.InnerText);
                                    break;
                                case "depipdifference":
                                    pairSettings.PipDifference = int.Parse(element.InnerText);
                                    break;
                            }
                        }

                        // Dictionary.Add throws on a repeated symbol, and the catch turns that
                        // into the can-not-load message.
                        _instrumentSettings.Add(pairSettings.Symbol, pairSettings);
                    }
            }
            catch (Exception e)
            {
                throw new Exception("WebService: Can not load Instrument Settings.");
            }
        }
    }
}
