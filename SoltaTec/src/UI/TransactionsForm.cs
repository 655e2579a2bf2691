/*
 * Shows the broker's transactions in a read-only grid and keeps the grid current. The constructor
 * works in a set order: InitWorkSpace turns saved settings into a column spec and window bounds,
 * the theme is applied, InitializeTransactions builds and names the columns, LoadTransactions
 * fills the rows, and only then is TransactionsChanged subscribed. State writes the bounds and one
 * name, tab, width line per column, which is the format InitWorkSpace reads, so a saved layout
 * comes back when the form is next built from it. Closing the form removes both event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using AddInFramework;
using SoltaTec.Common;
using SyvaZa;

namespace SoltaTec.UI
{
    internal partial class TransactionsForm : Form, IUTForm
    {
        /// <summary>
        /// A new identity is made for every instance, including one rebuilt from saved State.
        /// </summary>
        private readonly Guid _GUID = Guid.NewGuid();
        private readonly Broker _broker;

        /// <summary>
        /// Holds one entry per spec line, each a column name and a width separated by a tab.
        /// </summary>
        private string[] columns = new string[0];

        public TransactionsForm(Broker Broker, IEnumerable<UTParameter> settings)
        {
            InitializeComponent();

            _broker = Broker;
            InitWorkSpace(settings);

            ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
            // Called once directly so that the current theme is applied before the grid is built
            // and filled.
            ThemeManager_ThemeChanged(null, null);

            InitializeTransactions();
            // This must follow InitializeTransactions, because rows are written by column name.
            LoadTransactions();

            // Subscribed after the first load, so the grid already has its columns when the first
            // change arrives.
            _broker.TransactionsChanged += _broker_OnTransactionsChanged;
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            ThemeManager.Form(this);
            ThemeManager.Grid(Transactions);
        }

        /// <summary>
        /// Each line gives a column name, a tab and a width. Index has a width of -1 and is hidden,
        /// so that width is never applied.
        /// </summary>
        private const string DEFAULT_COLS = "Index\t-1\r\n"
                                   + "Symbol\t60\r\n"
                                   + "BuySell\t20\r\n"
                                   + "Lots\t40\r\n"
                                   + "Price\t60\r\n"
                                   + "Date\t120\r\n";

        /// <summary>
        /// Set when any of X, Y, Width or Height is saved. Any value not saved stays 0, so saving
        /// only X and Y gives a 0 by 0 rectangle.
        /// </summary>
        private bool _restored;
        private Rectangle pos;

        private void InitWorkSpace(IEnumerable<UTParameter> settings)
        {
            string cols = DEFAULT_COLS;
            cols = cols.Replace("\r", "");
            columns = cols.Split('\n');
            // With no settings the default spec stands and the designer size is kept.
            if (settings == null) return;

            int x = 0, y = 0, width = 0, height = 0;

            foreach (UTParameter setting in settings)
            {
                switch (setting.Key)
                {
                    case "X":
                        // int.Parse throws FormatException on a non-numeric value, which ends the
                        // constructor.
                        x = int.Parse(setting.Value);
                        _restored = true;
                        break;
                    case "Y":
                        y = int.Parse(setting.Value);
                        _restored = true;
                        break;
                    case "Width":
                        width = int.Parse(setting.Value);
                        _restored = true;
                        break;
                    case "Height":
                        height = int.Parse(setting.Value);
                        _restored = true;
                        break;
                    case "Cols":
                        // A saved Cols value replaces the whole default spec, including its order
                        // and widths.
                        cols = setting.Value;
                        break;
                }
            }

            if (_restored)
                pos = new Rectangle(x, y, width, height);

            // The spec is parsed again because Cols may have replaced the default. Carriage
            // returns are dropped, so lines saved with CR LF split the same way as lines ending in
            // LF.
            cols = cols.Replace("\r", "");
            columns = cols.Split('\n');
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Text = "Transactions: " + _broker.LoginName;

            // Saved bounds replace the designer's size and position when the form loads.
            if (_restored)
                Bounds = pos;
        }

        /// <summary>
        /// A closed form stops listening: its handler would fail the broker's reload of deals and
        /// with it the reload of positions and orders, and the theme would keep it alive.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _broker.TransactionsChanged -= _broker_OnTransactionsChanged;
            ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
            base.OnFormClosed(e);
        }

        #region IUTForm Members

        public Guid GUID { get { return _GUID; } }
        public string Type { get { return "Transactions"; } }

        public IEnumerable<UTParameter> State
        {
            get
            {
                // The bounds are taken from the form's rectangle at the moment State is read.
                var settings = new List<UTParameter>
                               {
                                   new UTParameter("X", Bounds.X.ToString()),
                                   new UTParameter("Y", Bounds.Y.ToString()),
                                   new UTParameter("Width", Bounds.Width.ToString()),
                                   new UTParameter("Height", Bounds.Height.ToString())
                               };

                var sb = new StringBuilder();
                // Cols is walked in its current order, so a dragged column order is saved.
                // AppendLine ends each line with a newline, which matches DEFAULT_COLS.
                foreach (C1.Win.C1FlexGrid.Column column in Transactions.Cols)
                    sb.AppendLine(string.Format("{0}\t{1}", column.Name, column.Width));
                settings.Add(new UTParameter("Cols", sb.ToString()));

                return settings;
            }
        }

        #endregion

        #region Transactions
        private delegate void RefreshTransactions();

        /// <summary>
        /// Invoke blocks the raising thread until the grid has been reloaded.
        /// </summary>
        private void _broker_OnTransactionsChanged(object sender, EventArgs e)
        {
            // The refresh is marshalled to the UI thread. A change raised on the UI thread itself
            // reloads at once.
            if (InvokeRequired)
                Invoke(new RefreshTransactions(LoadTransactions));
            else
                LoadTransactions();
        }

        private void InitializeTransactions()
        {
            Transactions.Redraw = false;
            // The trailing newline leaves an empty last entry. The six default lines split into
            // seven entries, which gives six columns.
            Transactions.Cols.Count = columns.Length - 1;
            Transactions.Rows.Count = 1;
            // Row 0 is the fixed header, and column 0 is fixed and frozen. In the default spec,
            // column 0 is the hidden Index column.
            Transactions.Rows.Fixed = 1;
            Transactions.Rows.Frozen = 0;
            Transactions.Cols.Fixed = 1;
            Transactions.Cols.Frozen = 1;
            Transactions.ShowCursor = false;
            Transactions.AllowEditing = false;
            Transactions.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            Transactions.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
            Transactions.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            Transactions.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            Transactions.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;

            Transactions.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            for (int i = 0; i < Transactions.Cols.Count; i++)
            {
                string[] data = columns[i].Split('\t');
                // The width is parsed for every line, Index included. A line without a tab throws
                // IndexOutOfRangeException.
                int width = int.Parse(data[1]);

                // A name not listed here leaves its column unnamed and unstyled.
                switch (data[0])
                {
                    case "Index":
                        Transactions.Cols[i].Name = "Index";
                        Transactions.Cols[i].Visible = false;
                        Transactions.Cols[i].AllowDragging = false;
                        break;
                    case "Symbol":
                        Transactions.Cols[i].Width = width;
                        Transactions.Cols[i].Name = Transactions.Cols[i].Caption = "Symbol";
                        Transactions.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        Transactions.Cols[i].AllowEditing = false;
                        Transactions.Cols[i].AllowDragging = true;
                        break;
                    case "BuySell":
                        Transactions.Cols[i].Width = width;
                        // BuySell is given a name but no caption.
                        Transactions.Cols[i].Name = "BuySell";
                        Transactions.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                        Transactions.Cols[i].AllowEditing = false;
                        Transactions.Cols[i].AllowDragging = true;
                        break;
                    case "Lots":
                        Transactions.Cols[i].Width = width;
                        Transactions.Cols[i].Name = "Lots";
                        Transactions.Cols[i].Caption = "Lots";
                        Transactions.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        Transactions.Cols[i].AllowEditing = false;
                        Transactions.Cols[i].AllowDragging = true;
                        break;
                    case "Price":
                        Transactions.Cols[i].Width = width;
                        Transactions.Cols[i].Name = Transactions.Cols[i].Caption = "Price";
                        Transactions.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        Transactions.Cols[i].AllowEditing = false;
                        Transactions.Cols[i].AllowDragging = true;
                        break;
                    case "Date":
                        Transactions.Cols[i].Width = width;
                        Transactions.Cols[i].Name = Transactions.Cols[i].Caption = "Date";
                        Transactions.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                        Transactions.Cols[i].AllowEditing = false;
                        Transactions.Cols[i].AllowDragging = true;
                        break;
                }
            }

            Transactions.Redraw = true;
        }

        private void LoadTransactions()
        {
            Transactions.Redraw = false;
            // Every change reloads everything: the rows drop back to the header, and each
            // transaction is added again.
            Transactions.Rows.Count = 1;

            foreach (Transaction transaction in _broker.Transactions)
            {
                int i = Transactions.Rows.Add().Index;
                // The hidden Index cell keeps the row number the transaction received at load
                // time.
                Transactions[i, "Index"] = i;
                Transactions[i, "Symbol"] = transaction.Symbol;
                Transactions[i, "BuySell"] = transaction.BuySell == BuySellMode.Buy ? "B" : "S";
                // Shows up to nine decimals with no trailing zeros: 1.5 shows as 1.5 and 2 shows
                // as 2.
                Transactions[i, "Lots"] = transaction.Lots.ToString("#0.#########");
                Transactions[i, "Price"] = transaction.Price;
                // ToLocalTime treats a date of Unspecified kind as UTC, and the text follows the
                // current culture.
                Transactions[i, "Date"] = transaction.Date.ToLocalTime().ToString(DateTimeFormatInfo.CurrentInfo);

                // Row parity picks the style: row 1 uses the Alternate styles and row 2 the Normal
                // ones.
                var positive = i % 2 == 0 ? Transactions.Styles["NormalPositive"] : Transactions.Styles["AlternatePositive"];
                var negative = i % 2 == 0 ? Transactions.Styles["NormalNegative"] : Transactions.Styles["AlternateNegative"];

                // Only Symbol and Lots are coloured, by the sign of Lots. A negative lot count
                // gets the Frozen or row Negative style, and anything else, zero included, gets
                // the Positive one.
                Transactions.SetCellStyle(i, Transactions.Cols.IndexOf("Symbol"), transaction.Lots < 0 ? Transactions.Styles["FrozenNegative"] : Transactions.Styles["FrozenPositive"]);
                Transactions.SetCellStyle(i, Transactions.Cols.IndexOf("Lots"), transaction.Lots < 0 ? negative : positive);
            }

            // Redraw stays off during the rebuild, so the grid repaints once when it is finished.
            Transactions.Redraw = true;
        }
        #endregion
    }
}
