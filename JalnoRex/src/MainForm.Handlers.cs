using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using JalnoRex;
using JalnoRex.ORM;

public sealed partial class MainForm
{
    #region vars
    const int MinRefreshTime = 125;
    const int MaxRefreshTime = 8000;

    /// <summary>
    /// The last tick of each symbol since the grid was last refreshed; written on the broker's
    /// threads, so it is locked.
    /// </summary>
    readonly Dictionary<string, SymbolRate> _receivedRates = new Dictionary<string, SymbolRate>();

    /// <summary>The open symbol info windows, fed with every tick shown in the grid</summary>
    readonly List<SymbolInfoForm> _infoForms = new List<SymbolInfoForm>();
    #endregion

    #region grid
    /// <summary>Keeps one row per symbol of the database; IsOn shows whether its ticks are recorded</summary>
    void UpdateSymbols()
    {
        HashSet<string> names = new HashSet<string>();
        foreach (Symbol symbol in LogPathConfigurator.GetDataService().GetSymbols())
        {
            names.Add(symbol.Name);
            DataGridViewRow row = FindRow(symbol.Name);
            if (row == null)
            {
                row = dataGridView1.Rows[dataGridView1.Rows.Add()];
                row.Cells[colSymbol.Index].Value = symbol.Name;
            }
            row.Tag = symbol;
            row.Cells[colIsOn.Index].Value = symbol.Load;
        }
        for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
            if (!names.Contains(((Symbol)dataGridView1.Rows[i].Tag).Name))
                dataGridView1.Rows.RemoveAt(i);
    }

    DataGridViewRow FindRow(string symbolName)
    {
        foreach (DataGridViewRow row in dataGridView1.Rows)
            if (((Symbol)row.Tag).Name == symbolName)
                return row;
        return null;
    }

    /// <summary>Shows the ticks received since the last refresh, in the grid and the info windows</summary>
    internal void RefreshGrid()
    {
        List<SymbolRate> rates;
        lock (_receivedRates)
        {
            rates = new List<SymbolRate>(_receivedRates.Values);
            _receivedRates.Clear();
        }
        foreach (SymbolRate rate in rates)
        {
            DataGridViewRow row = FindRow(rate.Symbol);
            if (row != null)
            {
                row.Cells[colBid.Index].Value = rate.Bid;
                row.Cells[colAsk.Index].Value = rate.Ask;
                // SymbolRate.Spread has a private getter, so the spread is worked out here.
                row.Cells[colSpread.Index].Value = rate.Ask - rate.Bid;
                row.Cells[colLastChange.Index].Value = rate.Moment;
            }
            foreach (SymbolInfoForm form in _infoForms)
                form.OnRateReceived(rate);
        }
    }

    void ToggleLoad(DataGridViewRow row)
    {
        Symbol symbol = (Symbol)row.Tag;
        // The load list change that follows updates the IsOn cell.
        LogPathConfigurator.GetDataService().SetLoad(symbol.Name, !symbol.Load);
    }

    internal void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        DataGridViewColumn column = dataGridView1.Columns[e.ColumnIndex];
        // A second click on the sorted column turns the order round.
        ListSortDirection direction = dataGridView1.SortedColumn == column && dataGridView1.SortOrder == SortOrder.Ascending
            ? ListSortDirection.Descending : ListSortDirection.Ascending;
        dataGridView1.Sort(column, direction);
    }

    internal void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.RowIndex < 0 || e.ColumnIndex < 0)
            return;

        // The context menu acts on the current row, so a right click makes its row current.
        if (e.Button == MouseButtons.Right)
            dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
        else if (e.ColumnIndex == colIsOn.Index)
            ToggleLoad(dataGridView1.Rows[e.RowIndex]);
    }

    void OnCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (e.RowIndex < 0)
            return;

        SymbolInfoForm form = new SymbolInfoForm((Symbol)dataGridView1.Rows[e.RowIndex].Tag);
        form.FormClosed += delegate { _infoForms.Remove(form); };
        _infoForms.Add(form);
        form.Show(this);
    }

    void OnContextMenuStripOpening(object sender, CancelEventArgs e)
    {
        if (dataGridView1.CurrentRow == null)
        {
            e.Cancel = true;
            return;
        }
        Symbol symbol = (Symbol)dataGridView1.CurrentRow.Tag;
        itemToggleSelectSymbol.Checked = symbol.Load;
        serverToolStripMenuItem.Checked = symbol.View;
    }

    void OnToggleSelectSymbolClick(object sender, EventArgs e)
    {
        ToggleLoad(dataGridView1.CurrentRow);
    }

    /// <summary>Switches whether the price server sends the symbol's ticks to its clients</summary>
    void OnServerClick(object sender, EventArgs e)
    {
        Symbol symbol = (Symbol)dataGridView1.CurrentRow.Tag;
        LogPathConfigurator.GetDataService().SetView(symbol.Name, !symbol.View);
    }

    void OnRefreshTimerTick(object sender, EventArgs e)
    {
        RefreshGrid();
    }

    void OnLowerRefreshTimeClick(object sender, EventArgs e)
    {
        refreshTimer.Interval = Math.Max(MinRefreshTime, refreshTimer.Interval / 2);
    }

    void OnUpperRefreshTimeClick(object sender, EventArgs e)
    {
        refreshTimer.Interval = Math.Min(MaxRefreshTime, refreshTimer.Interval * 2);
    }
    #endregion

    #region data service
    /// <summary>Runs the action on the UI thread; the data service raises its events on any thread</summary>
    void RunOnUIThread(Action action)
    {
        if (InvokeRequired)
            BeginInvoke(action);
        else
            action();
    }

    void UpdateStates()
    {
        bool connected = LogPathConfigurator.GetDataService().IsBrokerConnected();
        btnConnect.Enabled = !connected;
        btnSettings.Enabled = LogPathConfigurator.GetDataService().IsBrokerInitialized();
        btnWatchList.Enabled = connected;
        niNotifyIcon.Icon = connected ? LocalizedResources.GetIconTwo() : LocalizedResources.GetIconThree();
    }

    void OnJalnoRexBrokerConnectionStatusChanged(object sender, EventArgs e)
    {
        RunOnUIThread(UpdateStates);
    }

    void OnJalnoRexBrokerSubstcriptionChanged(object sender, EventArgs e)
    {
        RunOnUIThread(UpdateStates);
    }

    void InitializeStates(object sender, EventArgs e)
    {
        RunOnUIThread(UpdateStates);
    }

    void OnForexDBViewListChanged(object sender, EventArgs e)
    {
        RunOnUIThread(UpdateSymbols);
    }

    void OnForexDBSymbolsChanged(object sender, EventArgs e)
    {
        RunOnUIThread(UpdateSymbols);
    }

    void OnForexDBLoadListChanged(object sender, EventArgs e)
    {
        RunOnUIThread(UpdateSymbols);
    }

    void OnForexDBSymbolsRefreshed(object sender, EventArgs e)
    {
        RunOnUIThread(UpdateSymbols);
    }

    /// <summary>Keeps the tick for the next refresh of the grid (see RefreshGrid)</summary>
    internal void OnJalnoRexBrokerPriceChanged(object sender, PriceChangedEventArgs e)
    {
        lock (_receivedRates)
            _receivedRates[e.Rate.Symbol] = e.Rate;
    }

    void OnGeneralManagerServerStarted(object sender, EventArgs e)
    {
        RunOnUIThread(ShowServerIPEndPointStripStatusLabel);
    }

    void ShowServerIPEndPointStripStatusLabel()
    {
        statusLabel.Text = "Price server: " + LogPathConfigurator.GetConnectionService().GetIPEndPoint();
    }
    #endregion

    #region commands
    void OnConnectClick(object sender, EventArgs e)
    {
        try
        {
            LogPathConfigurator.GetDataService().ConnectDefault();
        }
        catch (InvalidOperationException ex)
        {
            // A failed or cancelled login leaves the program as it was.
            MessageBox.Show(this, ex.Message, btnConnect.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    void OnSettingsClick(object sender, EventArgs e)
    {
        using (OptionsForm form = new OptionsForm())
            form.ShowDialog(this);
    }

    void OnWatchListClick(object sender, EventArgs e)
    {
        LogPathConfigurator.GetApplication().ShowWatchList();
    }

    void OnAboutClick(object sender, EventArgs e)
    {
        MessageBox.Show(this, Application.ProductName + " " + Application.ProductVersion, btnAbout.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    void OnShowHideClick(object sender, EventArgs e)
    {
        if (Visible && WindowState != FormWindowState.Minimized)
        {
            // OnResize switches the item to its show text and hides the window to the tray.
            WindowState = FormWindowState.Minimized;
            return;
        }
        Show();
        ShowInTaskbar = true;
        WindowState = FormWindowState.Normal;
        Activate();
        niShowHideMenuItem.Text = "Hide";
    }

    void OnQuitClick(object sender, EventArgs e)
    {
        _isClosing = true;
        Close();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // The close box hides the window to the tray when that is set; only Exit and Quit end
        // the program.
        if (!_isClosing && e.CloseReason == CloseReason.UserClosing && JalnoRex.Settings.Default.GeneralHideToTray)
        {
            e.Cancel = true;
            WindowState = FormWindowState.Minimized;
        }
        base.OnFormClosing(e);
    }

    void SaveSettings()
    {
        JalnoRex.Settings.Default.Save();
    }
    #endregion
}
