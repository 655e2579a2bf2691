using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SoltaTec.Common
{
    /// <summary>
    /// Client of the rate server's text stream (lines over TCP, invariant culture). The client sends
    /// "AUTH token"; the server answers one "SYMBOL key symbol decimals bid ask high low" per
    /// subscribed pair and "READY", then "RATE key bid ask", "DEAL", "ORDER" and "SUBSCRIPTION"
    /// lines as things happen. A closed socket is a lost connection.
    /// </summary>
    internal class RateService
    {
        #region Fields
        private readonly Broker _broker;
        private readonly object _sync = new object();
        private TcpClient _client;

        // Replaced as a whole on each Start, never changed, so readers need no lock.
        private Hashtable _instrumentsKeys = new Hashtable();
        private Dictionary<string, Instrument> _instrumentsBySymbol = new Dictionary<string, Instrument>();
        private Dictionary<string, Instrument> _instrumentsByKey = new Dictionary<string, Instrument>();

        private volatile bool _allowSubscriptionChangedEvent = true;
        #endregion

        public RateService(Broker broker)
        {
            _broker = broker;
        }

        #region Events
        public event Action<Exception> ConnectionLost;
        public event Action SubscriptionChanged;
        public event Action Deal;
        public event Action OrderChanged;
        #endregion

        /// <summary>
        /// Symbol -> rate server key of the subscribed pairs.
        /// </summary>
        public Hashtable InstrumentsKeys
        {
            get { return _instrumentsKeys; }
        }

        public bool AllowSubscriptionChangedEvent
        {
            set { _allowSubscriptionChangedEvent = value; }
        }

        public Instrument GetInstrumentByName(string symbol)
        {
            Instrument instrument;
            return _instrumentsBySymbol.TryGetValue(symbol, out instrument) ? instrument : null;
        }

        /// <summary>
        /// Connects, authenticates and returns once the pair list is in; throws on failure or when
        /// timeout (ms) passes first.
        /// </summary>
        public void Start(string host, int port, string auth, int timeout)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeout);
            var client = new TcpClient();
            try
            {
                var ar = client.BeginConnect(host, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(timeout))
                    throw new TimeoutException("Rate server does not answer.");
                client.EndConnect(ar);

                var stream = client.GetStream();
                var writer = new StreamWriter(stream, new UTF8Encoding(false));
                writer.WriteLine("AUTH " + auth);
                writer.Flush();

                var reader = new StreamReader(stream, Encoding.UTF8);
                var keys = new Hashtable();
                var bySymbol = new Dictionary<string, Instrument>();
                var byKey = new Dictionary<string, Instrument>();
                string line;
                while (true)
                {
                    var left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                        throw new TimeoutException("Rate server does not answer.");
                    client.ReceiveTimeout = left;

                    line = reader.ReadLine();
                    if (line == null)
                        throw new IOException("Rate server closed the connection.");
                    if (line == "READY")
                        break;

                    var parts = line.Split(' ');
                    if (parts[0] != "SYMBOL")
                        continue;

                    var instrument = CreateInstrument(parts);
                    keys[instrument.Symbol] = instrument.Key;
                    bySymbol[instrument.Symbol] = instrument;
                    byKey[instrument.Key] = instrument;
                }
                client.ReceiveTimeout = 0;

                _instrumentsBySymbol = bySymbol;
                _instrumentsByKey = byKey;
                _instrumentsKeys = keys;

                lock (_sync)
                    _client = client;

                var thread = new Thread(() => Receive(client, reader)) {IsBackground = true, Name = "RateService"};
                thread.Start();
            }
            catch
            {
                client.Close();
                throw;
            }
        }

        /// <summary>
        /// Closes the connection; the reader thread then ends without ConnectionLost. Safe when not
        /// started and from the reader thread itself.
        /// </summary>
        public void Stop()
        {
            TcpClient client;
            lock (_sync)
            {
                client = _client;
                _client = null;
            }
            if (client != null)
                client.Close();
        }

        // SYMBOL key symbol decimals bid ask high low
        private Instrument CreateInstrument(string[] parts)
        {
            var symbol = parts[2];
            var decimals = int.Parse(parts[3], CultureInfo.InvariantCulture);
            var instrument = new Instrument(_broker, symbol,
                                            decimal.Parse(parts[5], CultureInfo.InvariantCulture),
                                            decimal.Parse(parts[4], CultureInfo.InvariantCulture),
                                            decimal.Parse(parts[6], CultureInfo.InvariantCulture),
                                            decimal.Parse(parts[7], CultureInfo.InvariantCulture));
            instrument.Key = parts[1];
            instrument.DecimalPlaces = decimals;
            instrument.Point = (decimal)Math.Pow(10, decimals);

            InstrumentSettings settings;
            if (_broker._instrumentSettings.TryGetValue(symbol, out settings))
            {
                instrument.LotSize = settings.TradeSize;
                instrument.MaxLotCount = settings.MaxTradeLots;
            }
            else
            {
                instrument.LotSize = _broker._lotSize;
                instrument.MaxLotCount = _broker._maxLotCount;
            }
            return instrument;
        }

        private void Receive(TcpClient client, StreamReader reader)
        {
            Exception error;
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The broker's handlers may throw (they reload over SOAP); that must not end
                    // the stream.
                    try
                    {
                        Dispatch(line);
                    }
                    catch (Exception)
                    {
                    }
                }
                error = new IOException("Rate server closed the connection.");
            }
            catch (Exception ex)
            {
                error = ex;
            }

            lock (_sync)
            {
                // Stop() closed it, or a new Start() owns the service now.
                if (_client != client)
                    return;
                _client = null;
            }
            client.Close();

            var handler = ConnectionLost;
            if (handler != null)
            {
                try
                {
                    handler(error);
                }
                catch (Exception)
                {
                }
            }
        }

        private void Dispatch(string line)
        {
            var parts = line.Split(' ');
            Action handler = null;
            switch (parts[0])
            {
                case "RATE":
                    Instrument instrument;
                    if (_instrumentsByKey.TryGetValue(parts[1], out instrument))
                        instrument.ChangePrice(decimal.Parse(parts[3], CultureInfo.InvariantCulture),
                                               decimal.Parse(parts[2], CultureInfo.InvariantCulture));
                    return;
                case "DEAL":
                    handler = Deal;
                    break;
                case "ORDER":
                    handler = OrderChanged;
                    break;
                case "SUBSCRIPTION":
                    if (_allowSubscriptionChangedEvent)
                        handler = SubscriptionChanged;
                    break;
            }
            if (handler != null)
                handler();
        }
    }
}
