using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using JalnoRex.Server;

public sealed partial class PriceServer
{
    #region definitions
    /// <summary>On server start event handler</summary>
    public delegate void StartedHandler();

    public delegate void StoppedHandler();

    public delegate void StatusHandler(string mes);

    delegate void LogHandler(string mes);
    #endregion

    #region vars
    bool _shutingDown;

    int _iAccepted;

    int _iLogged;

    string _sGreeting = string.Empty;

    string _sLoggedInfo;

    string _sClientsInfo;

    int _iMessages;

    string _sLastMessage;

    /// <summary>The server IP</summary>
    IPAddress _ipAddress;

    /// <summary>The server Port</summary>
    int _iPort;

    int _iClientsCount;

    /// <summary>The server socket for listening clients</summary>
    Socket _ssocListener;

    /// <summary>
    /// Connected TCP clients; the list is not synchronized, so callers on different threads must
    /// lock it.
    /// </summary>
    readonly List<ClientManager> _listClients = new List<ClientManager>();

    EventHandler _serverStarted;

    /// <summary>The dictionary of all UDP clients</summary>
    readonly Dictionary<System.Net.Sockets.UdpClient, bool> _dictUDPClients = new Dictionary<UdpClient, bool>();

    /// <summary>DoWork() for this server</summary>
    BackgroundWorker _bwWorker;
    #endregion

    #region initialization
    /// <summary>The default constructor</summary>
    /// <param name="address">IPAddress</param>
    /// <param name="port">Port</param>
    public PriceServer(IPAddress address, int port)
    {
        _ipAddress = address;
        _iPort = port;
        // Cancellation is enabled so a stop request can reach Work while it runs; Work must poll
        // CancellationPending itself for this to take effect.
        _bwWorker = new BackgroundWorker();
        _bwWorker.WorkerSupportsCancellation = true;
        // Only wires Work to DoWork; nothing runs until RunWorkerAsync is called.
        _bwWorker.DoWork += new DoWorkEventHandler(this.Work);

        InitializeSoltaTec();
    }
    #endregion
}
