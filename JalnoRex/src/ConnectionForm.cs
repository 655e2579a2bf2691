/*
 * Form that hosts an OrderTicketPanel for one broker connection. The constructor stores the broker
 * and hands the panel the assembly path, the point mode, the broker and a popup-change callback.
 * On load, the title becomes a looked-up string followed by the broker's login name.
 */
using System;
using System.Windows.Forms;
using SoltaTec;

internal sealed partial class ConnectionForm : Form
{
    #region vars
    private System.ComponentModel.IContainer components;

    internal OrderTicketPanel orderPanel;

    private readonly Broker _broker;
    #endregion

    #region initialization
    public ConnectionForm(string executingAssemblyPath, bool isPoint, Broker SoltaTecAPI)
    {
        InitializeComponent();
        _broker = SoltaTecAPI;
        // orderPanel must already exist before these calls, so InitializeComponent runs first.
        orderPanel.Initialize(executingAssemblyPath, isPoint, SoltaTecAPI);
        orderPanel.Initialize(new EventHandler(this.OnPopupFormChanged));
    }
    /// <summary>Override the form disposing</summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    protected override void OnLoad(System.EventArgs e)
    {
        base.OnLoad(e);
        Text = StringLookup.DecodeString(1795083343) + _broker.LoginName;
    }
    #endregion
}
