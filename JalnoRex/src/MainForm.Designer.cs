using System;
using System.Windows.Forms;

public sealed partial class MainForm
{
    #region vars
    /// <summary>Repaints the grid with the ticks received since the last tick of the timer</summary>
    Timer refreshTimer;
    #endregion

    #region initialization
    private void InitializeComponents()
    {
        this.components = new System.ComponentModel.Container();
        this.toolStrip = new ToolStrip();
        this.btnConnect = new ToolStripButton();
        this.btnSettings = new ToolStripButton();
        this.toolStripSeparator5 = new ToolStripSeparator();
        this.btnWatchList = new ToolStripButton();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.btnAbout = new ToolStripButton();
        this.btnExit = new ToolStripButton();
        this.niContextMenuStrip = new ContextMenuStrip(this.components);
        this.niShowHideMenuItem = new ToolStripMenuItem();
        this.mnuSep4 = new ToolStripSeparator();
        this.niQuitMenuItem = new ToolStripMenuItem();
        this.statusBar = new StatusStrip();
        this.statusLabel = new ToolStripStatusLabel();
        this.niNotifyIcon = new NotifyIcon(this.components);
        this.dataGridView1 = new DataGridView();
        this.colSymbol = new DataGridViewTextBoxColumn();
        this.colBid = new DataGridViewTextBoxColumn();
        this.colAsk = new DataGridViewTextBoxColumn();
        this.colSpread = new DataGridViewTextBoxColumn();
        this.colLastChange = new DataGridViewTextBoxColumn();
        this.colIsOn = new DataGridViewCheckBoxColumn();
        this.contextMenuStrip = new ContextMenuStrip(this.components);
        this.itemToggleSelectSymbol = new ToolStripMenuItem();
        this.serverToolStripMenuItem = new ToolStripMenuItem();
        this.pnlRefreshTime = new Panel();
        this.btnLowerRefreshTime = new Button();
        this.btnUpperRefreshTime = new Button();
        this.refreshTimer = new Timer(this.components);
        this.toolStrip.SuspendLayout();
        this.niContextMenuStrip.SuspendLayout();
        this.statusBar.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        this.contextMenuStrip.SuspendLayout();
        this.pnlRefreshTime.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStrip
        // 
        this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.btnConnect,
            this.btnSettings,
            this.toolStripSeparator5,
            this.btnWatchList,
            this.toolStripSeparator1,
            this.btnAbout,
            this.btnExit});
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.TabIndex = 0;
        // 
        // btnConnect
        // 
        this.btnConnect.Image = LocalizedResources.GetBitmapOne();
        this.btnConnect.Name = "btnConnect";
        this.btnConnect.Text = "Connect";
        this.btnConnect.Click += new EventHandler(this.OnConnectClick);
        // 
        // btnSettings
        // 
        this.btnSettings.Enabled = false;
        this.btnSettings.Image = LocalizedResources.GetBitmapTwo();
        this.btnSettings.Name = "btnSettings";
        this.btnSettings.Text = "Settings";
        this.btnSettings.Click += new EventHandler(this.OnSettingsClick);
        // 
        // btnWatchList
        // 
        this.btnWatchList.Enabled = false;
        this.btnWatchList.Image = LocalizedResources.GetBitmapThree();
        this.btnWatchList.Name = "btnWatchList";
        this.btnWatchList.Text = "Watch list";
        this.btnWatchList.Click += new EventHandler(this.OnWatchListClick);
        // 
        // btnAbout
        // 
        this.btnAbout.Image = LocalizedResources.GetBitmapFour();
        this.btnAbout.Name = "btnAbout";
        this.btnAbout.Text = "About";
        this.btnAbout.Click += new EventHandler(this.OnAboutClick);
        // 
        // btnExit
        // 
        this.btnExit.Image = LocalizedResources.GetBitmapFive();
        this.btnExit.Name = "btnExit";
        this.btnExit.Text = "Exit";
        this.btnExit.Click += new EventHandler(this.OnQuitClick);
        // 
        // niContextMenuStrip
        // 
        this.niContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.niShowHideMenuItem,
            this.mnuSep4,
            this.niQuitMenuItem});
        this.niContextMenuStrip.Name = "niContextMenuStrip";
        // 
        // niShowHideMenuItem
        // 
        this.niShowHideMenuItem.Name = "niShowHideMenuItem";
        this.niShowHideMenuItem.Text = "Hide";
        this.niShowHideMenuItem.Click += new EventHandler(this.OnShowHideClick);
        // 
        // niQuitMenuItem
        // 
        this.niQuitMenuItem.Name = "niQuitMenuItem";
        this.niQuitMenuItem.Text = "Quit";
        this.niQuitMenuItem.Click += new EventHandler(this.OnQuitClick);
        // 
        // niNotifyIcon
        // 
        this.niNotifyIcon.ContextMenuStrip = this.niContextMenuStrip;
        this.niNotifyIcon.Icon = LocalizedResources.GetIconThree();
        this.niNotifyIcon.Text = "JalnoRex";
        this.niNotifyIcon.Visible = true;
        this.niNotifyIcon.DoubleClick += new EventHandler(this.OnShowHideClick);
        // 
        // statusBar
        // 
        this.statusBar.Items.AddRange(new ToolStripItem[] {
            this.statusLabel});
        this.statusBar.Name = "statusBar";
        this.statusBar.TabIndex = 3;
        // 
        // statusLabel
        // 
        this.statusLabel.Name = "statusLabel";
        // 
        // dataGridView1
        // 
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colSymbol,
            this.colBid,
            this.colAsk,
            this.colSpread,
            this.colLastChange,
            this.colIsOn});
        this.dataGridView1.ContextMenuStrip = this.contextMenuStrip;
        this.dataGridView1.Dock = DockStyle.Fill;
        this.dataGridView1.MultiSelect = false;
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.ReadOnly = true;
        this.dataGridView1.RowHeadersVisible = false;
        this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView1.TabIndex = 1;
        this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.OnCellMouseDoubleClick);
        // 
        // colSymbol
        // 
        this.colSymbol.HeaderText = "Symbol";
        this.colSymbol.Name = "colSymbol";
        this.colSymbol.SortMode = DataGridViewColumnSortMode.Programmatic;
        // 
        // colBid
        // 
        this.colBid.HeaderText = "Bid";
        this.colBid.Name = "colBid";
        this.colBid.SortMode = DataGridViewColumnSortMode.Programmatic;
        // 
        // colAsk
        // 
        this.colAsk.HeaderText = "Ask";
        this.colAsk.Name = "colAsk";
        this.colAsk.SortMode = DataGridViewColumnSortMode.Programmatic;
        // 
        // colSpread
        // 
        this.colSpread.HeaderText = "Spread";
        this.colSpread.Name = "colSpread";
        this.colSpread.SortMode = DataGridViewColumnSortMode.Programmatic;
        // 
        // colLastChange
        // 
        this.colLastChange.DefaultCellStyle.Format = "HH:mm:ss";
        this.colLastChange.HeaderText = "Last change";
        this.colLastChange.Name = "colLastChange";
        this.colLastChange.SortMode = DataGridViewColumnSortMode.Programmatic;
        // 
        // colIsOn
        // 
        this.colIsOn.HeaderText = "Is on";
        this.colIsOn.Name = "colIsOn";
        this.colIsOn.SortMode = DataGridViewColumnSortMode.Programmatic;
        // 
        // contextMenuStrip
        // 
        this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.itemToggleSelectSymbol,
            this.serverToolStripMenuItem});
        this.contextMenuStrip.Name = "contextMenuStrip";
        this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuStripOpening);
        // 
        // itemToggleSelectSymbol
        // 
        this.itemToggleSelectSymbol.Name = "itemToggleSelectSymbol";
        this.itemToggleSelectSymbol.Text = "Record ticks";
        this.itemToggleSelectSymbol.Click += new EventHandler(this.OnToggleSelectSymbolClick);
        // 
        // serverToolStripMenuItem
        // 
        this.serverToolStripMenuItem.Name = "serverToolStripMenuItem";
        this.serverToolStripMenuItem.Text = "Send to price server clients";
        this.serverToolStripMenuItem.Click += new EventHandler(this.OnServerClick);
        // 
        // pnlRefreshTime
        // 
        this.pnlRefreshTime.Controls.Add(this.btnUpperRefreshTime);
        this.pnlRefreshTime.Controls.Add(this.btnLowerRefreshTime);
        this.pnlRefreshTime.Dock = DockStyle.Bottom;
        this.pnlRefreshTime.Name = "pnlRefreshTime";
        this.pnlRefreshTime.Size = new System.Drawing.Size(384, 30);
        this.pnlRefreshTime.TabIndex = 2;
        // 
        // btnLowerRefreshTime
        // 
        this.btnLowerRefreshTime.Image = LocalizedResources.GetBitmapSix();
        this.btnLowerRefreshTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnLowerRefreshTime.Location = new System.Drawing.Point(3, 3);
        this.btnLowerRefreshTime.Name = "btnLowerRefreshTime";
        this.btnLowerRefreshTime.Size = new System.Drawing.Size(120, 24);
        this.btnLowerRefreshTime.TabIndex = 0;
        this.btnLowerRefreshTime.Text = "Refresh faster";
        this.btnLowerRefreshTime.Click += new EventHandler(this.OnLowerRefreshTimeClick);
        // 
        // btnUpperRefreshTime
        // 
        this.btnUpperRefreshTime.Image = LocalizedResources.GetBitmapSeven();
        this.btnUpperRefreshTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnUpperRefreshTime.Location = new System.Drawing.Point(129, 3);
        this.btnUpperRefreshTime.Name = "btnUpperRefreshTime";
        this.btnUpperRefreshTime.Size = new System.Drawing.Size(120, 24);
        this.btnUpperRefreshTime.TabIndex = 1;
        this.btnUpperRefreshTime.Text = "Refresh slower";
        this.btnUpperRefreshTime.Click += new EventHandler(this.OnUpperRefreshTimeClick);
        // 
        // refreshTimer
        // 
        this.refreshTimer.Interval = 500;
        this.refreshTimer.Tick += new EventHandler(this.OnRefreshTimerTick);
        this.refreshTimer.Enabled = true;
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(384, 362);
        // The grid is added first so that it fills what the bars docked after it leave.
        this.Controls.Add(this.dataGridView1);
        this.Controls.Add(this.pnlRefreshTime);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.statusBar);
        this.Icon = LocalizedResources.GetIconOne();
        this.Name = "MainForm";
        this.Text = "JalnoRex";
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.niContextMenuStrip.ResumeLayout(false);
        this.statusBar.ResumeLayout(false);
        this.statusBar.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        this.contextMenuStrip.ResumeLayout(false);
        this.pnlRefreshTime.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

        // One row per symbol of the database; the ticks fill the rows later.
        UpdateSymbols();
    }
    #endregion
}
