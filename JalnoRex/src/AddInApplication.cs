using System;
using System.Windows.Forms;
using System.Collections.Generic;
using AddInFramework;

sealed partial class AddInApplication : IApplication
{
    #region vars
    ConnectedEventHandler _brokerConnected;
    DisconnectedEventHandler _brokerDisconnected;
    #endregion

    #region properties
    /// <summary>Returns the main form as IWin32Window interface</summary>
    public IWin32Window ApplicationMainForm { get { return LogPathConfigurator.GetMainForm(); } }

    /// <summary>
    /// Always returns a new, empty dictionary, so changes made by callers are never kept.
    /// </summary>
    public Dictionary<Guid, IBroker> ConnectedBrokers
    { get { return new Dictionary<Guid, IBroker>(); } }

    /// <summary>
    /// Always null; callers must check before use.
    /// </summary>
    public ISetting Settings { get { return null; } }
    #endregion

    #region events
    public event ConnectedEventHandler BrokerConnected
    {
        add
        {
            // Lock-free subscribe: combine with the value last read and store it only if the field
            // is unchanged. If another thread changed it in between, CompareExchange returns the
            // newer delegate and the loop tries again, so no concurrent add is lost.
            ConnectedEventHandler tmp1 = this._brokerConnected, tmp2;
            do
            {
                tmp2 = tmp1;
                tmp1 = System.Threading.Interlocked.CompareExchange<ConnectedEventHandler>(
                    ref this._brokerConnected, (ConnectedEventHandler)System.Delegate.Combine(tmp2, value), tmp2);
            }
            while (tmp1 != tmp2);
        }
        remove
        {
            // Same compare-and-swap loop as add; Delegate.Remove returns null when the last
            // handler goes, which leaves the event empty.
            ConnectedEventHandler tmp1 = this._brokerConnected, tmp2;
            do
            {
                tmp2 = tmp1;
                tmp1 = System.Threading.Interlocked.CompareExchange<ConnectedEventHandler>(
                ref this._brokerConnected, (ConnectedEventHandler)System.Delegate.Remove(tmp2, value), tmp2);
            }
            while (tmp1 != tmp2);
        }
    }

    public event DisconnectedEventHandler BrokerDisconnected
    {
        add
        {
            // Same lock-free pattern as BrokerConnected.
            DisconnectedEventHandler tmp1 = this._brokerDisconnected, tmp2;
            do
            {
                tmp2 = tmp1;
                tmp1 = System.Threading.Interlocked.CompareExchange<DisconnectedEventHandler>(
                        ref this._brokerDisconnected, (DisconnectedEventHandler)System.Delegate.Combine(tmp2, value), tmp2);
            }
            while (tmp1 != tmp2);
        }
        remove
        {
            DisconnectedEventHandler tmp1 = this._brokerDisconnected, tmp2;
            do
            {
                tmp2 = tmp1;
                tmp1 = System.Threading.Interlocked.CompareExchange<DisconnectedEventHandler>(
                        ref this._brokerDisconnected, (DisconnectedEventHandler)System.Delegate.Remove(tmp2, value), tmp2);
            }
            while (tmp1 != tmp2);
        }
    }
    #endregion
}
