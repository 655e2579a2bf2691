using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AddInFramework;
using AddInFramework.FOREX;
using SyvaZa;

namespace SoltaTec.UI
{
    internal partial class BalanceForm : Form, IUTForm
    {
        /// <summary>
        /// A new value per instance. State does not save it, so a restored form gets a fresh one.
        /// </summary>
        private readonly Guid _GUID = Guid.NewGuid();
        private readonly Broker _broker;
        private Rectangle pos;
        private bool _restored;

        /// <summary>
        /// Captions of the rows, in the order LoadBalance fills them.
        /// </summary>
        private static readonly string[] ITEMS = { "Posted Margin", "Realized P/L", "Unrealized P/L", "Margin Balance", "Open Position", "Available BP", "Max Deal", "Margin Factor" };

        /// <summary>
        /// The balance handler is attached last, so no change can reach LoadBalance before the rows
        /// exist.
        /// </summary>
        public BalanceForm(Broker Broker, IEnumerable<UTParameter> settings)
        {
            InitializeComponent();
            _broker = Broker;
            InitWorkSpace(settings);

            ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
            // Applies the current theme once; later changes arrive through the event.
            ThemeManager_ThemeChanged(null, null);

            InitializeBalance();
            LoadBalance();

            _broker.BalanceChanged += new EventHandler(_broker_OnBalanceChanged);
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            ThemeManager.Form(this);
            ThemeManager.Grid(Balance);
        }

        /// <summary>
        /// Any one of the four keys marks the bounds as restored, and keys not saved stay 0. Saving
        /// only X and Y would therefore restore a zero-sized window. Values must be integers or
        /// int.Parse throws.
        /// </summary>
        private void InitWorkSpace(IEnumerable<UTParameter> settings)
        {
            if (settings == null)
                return;
            int x = 0, y = 0, width = 0, height = 0;

            foreach (UTParameter setting in settings)
            {
                switch (setting.Key)
                {
                    case "X":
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
                }
            }
            if (_restored)
                pos = new Rectangle(x, y, width, height);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Balance: " + _broker.LoginName;
            if (_restored)
                Bounds = pos;
        }

        /// <summary>
        /// BalanceChanged comes with every price tick of an open position, so the form stops
        /// listening once it is closed; the theme would keep it alive.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A new delegate over the same method and target compares equal, so these remove the
            // handlers added in the constructor.
            _broker.BalanceChanged -= new EventHandler(_broker_OnBalanceChanged);
            ThemeManager.ThemeChanged -= new EventHandler(ThemeManager_ThemeChanged);
            base.OnFormClosed(e);
        }

        #region IUTForm Members

        public Guid GUID { get { return _GUID; } }
        public string Type { get { return "Balance"; } }

        /// <summary>
        /// Uses the same keys that InitWorkSpace reads back.
        /// </summary>
        public IEnumerable<UTParameter> State
        {
            get
            {
                return new List<UTParameter>
                       {
                           new UTParameter("X", Bounds.X.ToString()),
                           new UTParameter("Y", Bounds.Y.ToString()),
                           new UTParameter("Width", Bounds.Width.ToString()),
                           new UTParameter("Height", Bounds.Height.ToString())
                       };
            }
        }

        #endregion

        #region Balance
        private delegate void RefreshBalance();

        private void _broker_OnBalanceChanged(object sender, EventArgs e)
        {
            // The change is raised on the broker's threads; BeginInvoke does not hold them up.
            if (InvokeRequired)
                BeginInvoke(new RefreshBalance(LoadBalance));
            else
                LoadBalance();
        }

        private void InitializeBalance()
        {
            Balance.Redraw = false;
            Balance.Cols.Count = 2;
            // Only the header row here; the ITEMS loop adds the data rows beneath it.
            Balance.Rows.Count = 1;
            Balance.Rows.Fixed = 1;
            Balance.Cols.Fixed = 0;
            Balance.ShowCursor = false;
            Balance.AllowEditing = false;
            Balance.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            Balance.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            Balance.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            Balance.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            Balance.Cols[0].Name = "Item";
            Balance.Cols[0].Caption = "Item";
            Balance.Cols[0].Width = 120;
            Balance.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            Balance.Cols[1].Name = "Value";
            Balance.Cols[1].Caption = "Value";
            Balance.Cols[1].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            Balance.Cols[1].Format = "N2";

            foreach (string item in ITEMS)
                Balance[Balance.Rows.Add().Index, "Item"] = item;
            Balance.ExtendLastCol = true;
            Balance.Redraw = true;
        }

        private void LoadBalance()
        {
            IForexBalance b = _broker.Balance;
            // Must match ITEMS in order and count. values[i] goes to row i + 1, since row 0 is the
            // header.
            decimal[] values = { b.PostedMargin, b.RealizedProfit, b.UnrealizedProfit, b.MarginBalance, b.OpenPosition, b.AvailableBP, b.MaxDeal, b.MarginFactor };

            // Redraw is off while all values are written, so the grid paints once.
            Balance.Redraw = false;
            for (int i = 0; i < values.Length; i++)
                Balance[i + 1, "Value"] = values[i];
            Balance.Redraw = true;
        }
        #endregion
    }
}
