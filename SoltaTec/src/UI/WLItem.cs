/*
 * Shows one instrument's live bid and ask, places orders for it, and lets the owner add or remove
 * panel items through events. The constructor paints the current prices, then subscribes to the
 * instrument's PriceChanged and to ThemeChanged; Dispose calls removeEventHandlers to undo both.
 * Ticks are handed to the UI thread before ShowPrices updates the labels. Buy and Sell turn the
 * lot count into a quantity with LotSize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AddInFramework;
using SoltaTec.Common;
using SyvaZa;

namespace SoltaTec.UI
{
    /// <summary>
    /// One instrument of the Trading Panel: live bid and ask, lots, Buy and Sell, a delete button
    /// and a pick list that adds another symbol to the panel.
    /// </summary>
    internal partial class WLItem : UserControl
    {
        public delegate void AddNewDelegate(string symbol);

        /// <summary>
        /// Raised with the symbol picked in the list; the item itself adds nothing.
        /// </summary>
        public event AddNewDelegate OnAddNew;
        /// <summary>
        /// Raised by the delete button with this item as sender; the item does not remove itself.
        /// </summary>
        public event EventHandler OnDelete;

        private readonly Instrument _instrument;

        public WLItem(Instrument inst)
        {
            InitializeComponent();
            _instrument = inst;
            lblSymbol.Text = inst.Symbol;
            ShowPrices();

            _instrument.PriceChanged += new PriceChangedEventHandler(_instrument_PriceChanged);
            ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
            ThemeManager_ThemeChanged(null, null);
        }

        public string Symbol
        {
            get { return _instrument.Symbol; }
        }

        /// <summary>
        /// Index 0 holds the prompt entry, so ddlSymbols_SelectedIndexChanged treats only indexes
        /// above 0 as a real choice.
        /// </summary>
        public void SetAvailableInstruments(List<string> instruments)
        {
            ddlSymbols.Items.Clear();
            ddlSymbols.Items.Add("Add New Symbol");
            ddlSymbols.Items.AddRange(instruments.ToArray());
            ddlSymbols.SelectedIndex = 0;
        }

        /// <summary>
        /// Called from Dispose: the instrument lives on, so its ticks must stop reaching this item.
        /// </summary>
        private void removeEventHandlers()
        {
            _instrument.PriceChanged -= new PriceChangedEventHandler(_instrument_PriceChanged);
            ThemeManager.ThemeChanged -= new EventHandler(ThemeManager_ThemeChanged);
        }

        void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            ThemeManager.Form(this);
            ThemeManager.WatchListItem(this, false);
            ThemeManager.Header(lblSymbol, FontStyle.Bold, TextStyle.Normal);
            ThemeManager.Button(btnBuy, ButtonState.Inactive);
            ThemeManager.Button(btnSell, ButtonState.Inactive);
            ThemeManager.Button(btnDelete, ButtonState.Inactive);
        }

        #region Prices
        private delegate void RefreshPrices();

        private void _instrument_PriceChanged(IInstrument instrument)
        {
            // Ticks arrive on the rate feed's thread.
            if (InvokeRequired)
                BeginInvoke(new RefreshPrices(ShowPrices));
        }

        private void ShowPrices()
        {
            // Example: DecimalPlaces 5 gives "F5", so a bid of 1.2 shows as 1.20000.
            string format = "F" + _instrument.DecimalPlaces;
            lblBid.Text = _instrument.Bid.ToString(format);
            lblAsk.Text = _instrument.Ask.ToString(format);
        }
        #endregion

        #region Controls Event
        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Example: 3 in the lots box with LotSize 100000 sends 300000; the box limits lots to
            // 1 through 1000000.
            ShowResult(_instrument.Buy(ncbLots.Value * _instrument.LotSize, false));
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            ShowResult(_instrument.Sell(ncbLots.Value * _instrument.LotSize, false));
        }

        private static void ShowResult(IActionResponse rsp)
        {
            if (rsp.Success)
                MessageBox.Show(rsp.Message, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(rsp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (OnDelete != null)
                OnDelete(this, EventArgs.Empty);
        }

        private void ddlSymbols_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlSymbols.SelectedIndex > 0)
            {
                string symbol = (string)ddlSymbols.SelectedItem;
                // Returning to the prompt first lets the same symbol be picked again; the nested
                // SelectedIndexChanged sees index 0 and does nothing.
                ddlSymbols.SelectedIndex = 0;
                if (OnAddNew != null)
                    OnAddNew(symbol);
            }
        }
        #endregion
    }
}
