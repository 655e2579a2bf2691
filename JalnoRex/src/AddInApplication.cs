/*
 * Implements the add-in framework's IApplication host interface. It returns the main form from
 * LogPathConfigurator, reports an empty broker dictionary and no settings, and keeps subscriber
 * lists for the broker connect and disconnect events. Both events use custom accessors that update
 * their backing delegate fields with a compare-and-swap loop, so handlers can be added or removed
 * from several threads without a lock.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using AddInFramework;

sealed partial class AddInApplication : IApplication
{
    #region vars
    /// <summary>
    /// Backing delegate for BrokerConnected; it is null while nobody is subscribed and is only
    /// changed through the compare-and-swap accessors below.
    /// </summary>
    ConnectedEventHandler _brokerConnected;
    DisconnectedEventHandler _brokerDisconnected;
    #endregion

    #region properties
    /// <summary>Returns the main form as IWin32Window interface</summary>
    public IWin32Window ApplicationMainForm { get { return LogPathConfigurator.GetMainForm(); } }

    /// <summary>
    /// Each read builds a new, empty dictionary, so anything a caller adds to it is gone on the
    /// next read.
    /// </summary>
    public Dictionary<Guid, IBroker> ConnectedBrokers
    { get { return new Dictionary<Guid, IBroker>(); } }

    /// <summary>
    /// Always null here, so callers must handle a missing settings object.
    /// </summary>
    public ISetting Settings { get { return null; } }
    #endregion

    #region events
    public event ConnectedEventHandler BrokerConnected
    {
        add
        {
            // Takes a snapshot of the current delegate; the loop retries until no other thread has
            // changed the field between the snapshot and the swap.
            ConnectedEventHandler current = this._brokerConnected, expected;
            do
            {
                expected = current;
                // Combine builds a new delegate from the snapshot, and CompareExchange stores it
                // only if the field still equals the snapshot. It returns the value it found, so a
                // mismatch means another thread won and the loop repeats with that newer value.
                current = System.Threading.Interlocked.CompareExchange<ConnectedEventHandler>(
                    ref this._brokerConnected, (ConnectedEventHandler)System.Delegate.Combine(expected, value), expected);
            }
            while (current != expected);
        }
        remove
        {
            ConnectedEventHandler current = this._brokerConnected, expected;
            do
            {
                expected = current;
                // Removing the last handler yields null; removing a handler that is not in the
                // list yields the same delegate, and the swap still succeeds.
                current = System.Threading.Interlocked.CompareExchange<ConnectedEventHandler>(
                ref this._brokerConnected, (ConnectedEventHandler)System.Delegate.Remove(expected, value), expected);
            }
            while (current != expected);
        }
    }

    /// <summary>
    /// Same lock-free add and remove pattern as BrokerConnected, applied to the disconnect
    /// delegate.
    /// </summary>
    public event DisconnectedEventHandler BrokerDisconnected
    {
        add
        {
            DisconnectedEventHandler current = this._brokerDisconnected, expected;
            do
            {
                expected = current;
                current = System.Threading.Interlocked.CompareExchange<DisconnectedEventHandler>(
                        ref this._brokerDisconnected, (DisconnectedEventHandler)System.Delegate.Combine(expected, value), expected);
            }
            while (current != expected);
        }
        remove
        {
            DisconnectedEventHandler current = this._brokerDisconnected, expected;
            do
            {
                expected = current;
                current = System.Threading.Interlocked.CompareExchange<DisconnectedEventHandler>(
                        ref this._brokerDisconnected, (DisconnectedEventHandler)System.Delegate.Remove(expected, value), expected);
            }
            while (current != expected);
        }
    }
    #endregion
}
