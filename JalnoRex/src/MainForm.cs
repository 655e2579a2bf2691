/*
 * Main window showing symbols with bid, ask, spread, last change and an on/off column, plus a
 * toolbar, a status bar and a tray icon. The constructor builds the controls and registers its
 * handlers with the shared data and connection services from LogPathConfigurator, so the form
 * hears about connection, subscription, symbol-list, price and state changes. OnLoad then catches
 * up on state that may already exist. Minimizing may hide the window to the tray, and closing
 * saves settings.
 */
using System;
using System.Windows.Forms;

/// <summary>The main form of the application</summary>
public sealed partial class MainForm : Form
{
    #region vars
    /// <summary>
    /// Volatile, so reads on other threads see the latest value without taking a lock.
    /// </summary>
    volatile bool _isClosing;
    System.ComponentModel.IContainer components;
    ToolStrip toolStrip;
    ToolStripButton btnConnect;
    ToolStripButton btnSettings;
    ToolStripSeparator toolStripSeparator5;
    ToolStripButton btnWatchList;
    ToolStripSeparator toolStripSeparator1;
    ToolStripButton btnAbout;
    ToolStripButton btnExit;
    ContextMenuStrip niContextMenuStrip;
    ToolStripMenuItem niShowHideMenuItem;
    private System.Windows.Forms.ToolStripSeparator mnuSep4;
    private System.Windows.Forms.ToolStripMenuItem niQuitMenuItem;
    StatusStrip statusBar;
    private ToolStripStatusLabel statusLabel;
    NotifyIcon niNotifyIcon;
    DataGridView dataGridView1;
    Panel pnlRefreshTime;
    Button btnLowerRefreshTime;
    Button btnUpperRefreshTime;
    private System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
    private System.Windows.Forms.DataGridViewTextBoxColumn colBid;
    private System.Windows.Forms.DataGridViewTextBoxColumn colAsk;
    private System.Windows.Forms.DataGridViewTextBoxColumn colSpread;
    private System.Windows.Forms.DataGridViewTextBoxColumn colLastChange;
    private System.Windows.Forms.DataGridViewCheckBoxColumn colIsOn;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem itemToggleSelectSymbol;
    private ToolStripMenuItem serverToolStripMenuItem;
    #endregion

    #region main
    public MainForm()
    {
        InitializeComponents();

        // Grid click handlers are attached after InitializeComponents because dataGridView1 is
        // created there.
        this.dataGridView1.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.OnColumnHeaderMouseClick);
        this.dataGridView1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.OnCellMouseClick);
        // Registration happens in the constructor, so service events raised after construction
        // reach this form; earlier changes are replayed in OnLoad.
        LogPathConfigurator.GetDataService().AddConnectionStatusHandler(new System.EventHandler(this.OnJalnoRexBrokerConnectionStatusChanged));
        LogPathConfigurator.GetDataService().AddViewListHandler(new System.EventHandler(this.OnForexDBViewListChanged));
        LogPathConfigurator.GetDataService().AddSubscriptionHandler(new System.EventHandler(this.OnJalnoRexBrokerSubstcriptionChanged));
        LogPathConfigurator.GetDataService().AddSymbolsHandler(new System.EventHandler(this.OnForexDBSymbolsChanged));
        LogPathConfigurator.GetDataService().AddLoadListHandler(new System.EventHandler(this.OnForexDBLoadListChanged));
        LogPathConfigurator.GetDataService().AddSymbolsRefreshHandler(new System.EventHandler(this.OnForexDBSymbolsRefreshed));
        LogPathConfigurator.GetDataService().AddPriceHandler(new System.EventHandler<JalnoRex.PriceChangedEventArgs>(this.OnJalnoRexBrokerPriceChanged));
        LogPathConfigurator.GetDataService().AddStateHandler(new System.EventHandler(this.InitializeStates));
        LogPathConfigurator.GetConnectionService().AddStartedHandler(new System.EventHandler(this.OnGeneralManagerServerStarted));
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        this.Text += " " + LocalizedResources.GetMessageText();
        // The settings button is enabled only when the broker is already initialized; this state
        // is read once, at load.
        btnSettings.Enabled = LogPathConfigurator.GetDataService().IsBrokerInitialized();
        // Calls the connection handler directly with empty args, because the broker may have
        // connected before this form registered for the event.
        if (LogPathConfigurator.GetDataService().IsBrokerConnected())
            OnJalnoRexBrokerConnectionStatusChanged(this, EventArgs.Empty);
        // Same catch-up for a subscription that already existed before the form loaded.
        if (LogPathConfigurator.GetDataService().IsBrokerSubscribed())
            OnJalnoRexBrokerSubstcriptionChanged(this, EventArgs.Empty);
        ShowServerIPEndPointStripStatusLabel();
        // When the launch options ask for a hidden start, the window opens minimized and without a
        // taskbar button.
        if (LogPathConfigurator.GetLaunchOptions().StartupHide())
        {
            this.WindowState = FormWindowState.Minimized;
            this.ShowInTaskbar = false;
        }
    }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);

        // Runs after base.OnClosed, so Closed subscribers run before the settings are written.
        SaveSettings();
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);

        //react only on minimize
        if (WindowState != FormWindowState.Minimized)
            return;

        // Once minimized, the tray menu item's text is switched to the looked-up string.
        niShowHideMenuItem.Text = StringLookup.DecodeString(1795084746);
        // Hides the window only when GeneralHideToTray is set; otherwise it stays minimized.
        if (JalnoRex.Settings.Default.GeneralHideToTray)
            this.Hide();
    }

    /// <summary>The form Dispose checking</summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
    #endregion
}
