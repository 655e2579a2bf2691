using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using JalnoRex.Log;
using JalnoRex.Server;

public sealed partial class PriceServer
{
    #region control
    /// <summary>
    /// Listens on the endpoint and starts the accept loop. Each client gets the greeting line, then
    /// one line per tick of a symbol on the view list.
    /// </summary>
    public void Start()
    {
        _ssocListener = new Socket(_ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
        _ssocListener.Bind(new IPEndPoint(_ipAddress, _iPort));
        _ssocListener.Listen(10);
        _sGreeting = "JalnoRex " + typeof(PriceServer).Assembly.GetName().Version;
        _bwWorker.RunWorkerAsync();

        EventHandler handler = _serverStarted;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }

    /// <summary>Ends the accept loop, which closes the listener and the clients.</summary>
    public void Stop()
    {
        _shutingDown = true;
        _bwWorker.CancelAsync();
    }

    public void AddStartedHandler(EventHandler handler)
    {
        _serverStarted += handler;
    }

    /// <summary>The endpoint the server listens on.</summary>
    public IPEndPoint GetIPEndPoint()
    {
        return new IPEndPoint(_ipAddress, _iPort);
    }
    #endregion

    #region work
    /// <summary>Accepts and greets clients and drops the closed ones until cancelled.</summary>
    void Work(object sender, DoWorkEventArgs e)
    {
        while (!_bwWorker.CancellationPending && !_shutingDown)
        {
            if (_ssocListener.Poll(100000, SelectMode.SelectRead))
            {
                ClientManager client = new ClientManager(_ssocListener.Accept());
                _iAccepted++;
                // Greeted and listed under the lock, so no tick reaches the client before the
                // greeting and none sent after it is missed.
                lock (_listClients)
                {
                    if (client.SendLine(_sGreeting))
                    {
                        _iLogged++;
                        _sLoggedInfo = client.RemoteEndPoint + " " + DateTime.Now.ToString(CultureInfo.InvariantCulture);
                        LogWriter.WriteUserLog("Price server client: " + _sLoggedInfo);
                    }
                    _listClients.Add(client);
                }
            }

            lock (_listClients)
            {
                foreach (ClientManager client in _listClients.Where(item => !item.IsAlive()).ToList())
                    Drop(client);
                UpdateClientsInfo();
            }
        }

        lock (_listClients)
        {
            foreach (ClientManager client in _listClients.ToList())
                Drop(client);
            UpdateClientsInfo();
        }
        _ssocListener.Close();
    }

    /// <summary>Takes a client off the list and closes it; callers hold the list's lock.</summary>
    void Drop(ClientManager client)
    {
        _listClients.Remove(client);
        client.Dispose();
    }

    void UpdateClientsInfo()
    {
        _iClientsCount = _listClients.Count;
        _sClientsInfo = string.Join(", ", _listClients.Select(client => client.RemoteEndPoint.ToString()));
    }
    #endregion

    #region prices
    /// <summary>Takes the ticks of the data service.</summary>
    void InitializeSoltaTec()
    {
        LogPathConfigurator.GetDataService().AddPriceHandler(new EventHandler<JalnoRex.PriceChangedEventArgs>(this.OnDataServicePriceChanged));
    }

    /// <summary>Sends a tick of a symbol on the view list to every client; clients gone are dropped.</summary>
    internal void OnDataServicePriceChanged(object sender, JalnoRex.PriceChangedEventArgs e)
    {
        if (!LogPathConfigurator.GetDataService().GetDatabase().ViewList.Any(symbol => symbol.Name == e.Rate.Symbol))
            return;

        string line = e.Rate.ToString(CultureInfo.InvariantCulture, ';');
        lock (_listClients)
        {
            foreach (ClientManager client in _listClients.Where(item => !item.SendLine(line)).ToList())
                Drop(client);
            UpdateClientsInfo();
            _iMessages++;
            _sLastMessage = line;
        }
    }
    #endregion
}
