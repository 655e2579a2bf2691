/*
 * Shows a broker's pending orders in a grid that is rebuilt from _broker.Orders at start-up and
 * then on every timer tick, set to 200 ms in InitializeComponent. The saved settings passed to the
 * constructor supply the window bounds and the column layout, and State hands the same keys back
 * so the layout can be restored later. The one shared piece of state is selectedOrder, which holds
 * an order ID. Mouse clicks set it, each reload re-checks it against the current orders and marks
 * that row, and the context menu, double-click and hotkey handlers act on it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using AddInFramework;
using System.Windows.Forms;
using AddInFramework.FOREX;
using C1.Win.C1FlexGrid;
using SoltaTec.Common;
using SyvaZa;

#endregion

namespace SoltaTec.UI
{
	internal partial class OrdersForm : Form, IUTForm
	{
		#region Data members

		/// <summary>
		/// Each line holds a column name, a tab and a width in pixels. Because the string ends with
		/// a newline, splitting it gives one empty trailing element: 15 entries become 16 strings,
		/// which is why InitOrdersGrid uses _columns.Length - 1.
		/// </summary>
		private const string DEFAULT_COLS = "CustomerOrderReference\t-1\r\nASSP\t-1\r\nOrderBasis\t-1\r\nOrderStatus\t-1\r\nTrailingPoints\t-1\r\nSelector\t16\r\nSymbol\t60\r\nBuySell\t20\r\nBasis\t70\r\nLots\t32\r\nPts.Diff.\t60\r\nPrice\t60\r\nType\t32\r\nExp.\t32\r\nOrderDate\t136\r\n";

		private readonly Broker _broker;
		private readonly Guid _guid = Guid.NewGuid();
		/// <summary>
		/// Holds the column specs in display order, taken from DEFAULT_COLS or from the saved
		/// "Cols" setting.
		/// </summary>
		private string[] _columns = new string[0];
		private Rectangle _pos;
		/// <summary>
		/// Set only when a geometry key is present in the settings, so a "Cols"-only setting keeps
		/// the default window bounds.
		/// </summary>
		private bool _restored;
		/// <summary>
		/// Holds the OrderId of the marked row, or empty when no order is selected; it is
		/// re-checked on every reload.
		/// </summary>
		private string selectedOrder = string.Empty;

		#endregion

		#region Constructors

		public OrdersForm(Broker broker, IEnumerable<UTParameter> settings)
		{
			// The order matters: _broker must be set before InitOrdersGrid, which calls
			// ReloadOrders, and _columns must be filled by InitWorkSpace before the grid reads it.
			InitializeComponent();
			_broker = broker;			
			InitWorkSpace(settings);
			InitOrdersGrid();
			this.Orders.MouseDown += OrdersMouseDown;
			this.Orders.MouseDoubleClick += OrdersMouseDoubleClick;
			ThemeManager.ThemeChanged += new EventHandler(ThemeManagerThemeChanged);
			// Called once directly so the current theme is applied at once; Dispose unsubscribes
			// this handler.
			ThemeManagerThemeChanged(null, null);
		}
		private void ThemeManagerThemeChanged(object sender, EventArgs e)
		{
			ThemeManager.Form(this);
			ThemeManager.Grid(Orders);
		} 
		#endregion

		#region Public methods

		private void InitWorkSpace(IEnumerable<UTParameter> settings)
		{
			// The defaults are parsed before the null check, so _columns is always filled even
			// when there are no saved settings.
			string cols = DEFAULT_COLS;
			cols = cols.Replace("\r", "");
			_columns = cols.Split('\n');

			if (settings == null) { return; }

			// Geometry keys that are absent stay 0; for example, if only X and Y are saved, the
			// restored bounds have zero width and height. int.Parse throws FormatException on a
			// non-numeric value.
			int x = 0, y = 0, w = 0, h = 0;
			foreach (UTParameter p in settings)
			{
				switch (p.Key)
				{
					case "X":
						x = int.Parse(p.Value);
						_restored = true;
						break;
					case "Y":
						y = int.Parse(p.Value);
						_restored = true;
						break;
					case "Width":
						w = int.Parse(p.Value);
						_restored = true;
						break;
					case "Height":
						h = int.Parse(p.Value);
						_restored = true;
						break;
					case "Cols":
						cols = p.Value;
						break;
					default: break;
				}
			}

			if (_restored)
			{
				_pos = new Rectangle(x, y, w, h);
			}

			// State writes the saved columns with AppendLine, which ends each line with \r\n on
			// Windows, so the \r characters are removed here before splitting on \n, just as for
			// the defaults.
			cols = cols.Replace("\r", "");
			_columns = cols.Split('\n');
		}

		#endregion

		#region Overrides

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.Text = "Pending Orders: " + _broker.LoginName;
			// Bounds are applied here, after base.OnLoad, so the restored position is applied when
			// the form loads.
			if (_restored)
			{
				this.Bounds = _pos;
			}
		}

		#endregion

		#region IUTForm members

		public Guid GUID
		{
			get { return _guid; }
		}

		public string Type
		{
			get { return "Pending Orders"; }
		}


		public IEnumerable<UTParameter> State
		{
			get
			{
				List<UTParameter> p = new List<UTParameter> {
					new UTParameter("X", Bounds.X.ToString()),
					new UTParameter("Y", Bounds.Y.ToString()),
					new UTParameter("Width", Bounds.Width.ToString()),
					new UTParameter("Height", Bounds.Height.ToString()),
				};

				System.Text.StringBuilder cols = new System.Text.StringBuilder();
				// Columns are listed in their current display order, so column drags made by the
				// user survive a save and restore.
				foreach (Column col in Orders.Cols)
				{
					cols.AppendLine(string.Format("{0}\t{1}", col.Name, col.Width));
				}
				p.Add(new UTParameter("Cols", cols.ToString()));

				return p;
			}
		}
		#endregion

		private void timer1_Tick(object sender, EventArgs e)
		{
				ReloadOrders();
		}

		#region Grid Init
		private void InitOrdersGrid()
		{
			Orders.Redraw = false;

			// Replaces the column count set in InitializeComponent; each column's spec is looked
			// up by position, so a saved layout restores both order and width.
			Orders.Cols.Count = _columns.Length - 1;
			Orders.Rows.Count = 1;
			Orders.Rows.Fixed = 1;
			Orders.Cols.Frozen = 2;
      Orders.ShowCursor = false;
			Orders.AllowEditing = false;
			Orders.AllowDragging = AllowDraggingEnum.Columns;
			Orders.AllowSorting = AllowSortingEnum.None;
			Orders.SelectionMode = SelectionModeEnum.Row;
			Orders.HighLight = HighLightEnum.Never;
      Orders.FocusRect = FocusRectEnum.None;
			Orders.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
			for (int i = 0; i < Orders.Cols.Count; i++)
			{
				// A missing tab or a non-numeric width makes this throw. Hidden columns carry -1,
				// which is parsed but never applied.
				string[] config = _columns[i].Split('\t');
				int width = int.Parse(config[1]);
				string name = config[0];
				switch (name)
				{
					case "CustomerOrderReference":
						Orders.Cols[i].Name = "CustomerOrderReference";
						Orders.Cols[i].Visible = false;
						Orders.Cols[i].AllowDragging = false;
						break;
					case "ASSP":
						Orders.Cols[i].Name = "ASSP";
						Orders.Cols[i].Visible = false;
						Orders.Cols[i].AllowDragging = false;
						break;
					case "OrderBasis":
						Orders.Cols[i].Name = "OrderBasis";
						Orders.Cols[i].Visible = false;
						Orders.Cols[i].AllowDragging = false;
						break;
					case "OrderStatus":
						Orders.Cols[i].Name = "OrderStatus";
						Orders.Cols[i].Visible = false;
						Orders.Cols[i].AllowDragging = false;
						break;
					case "TrailingPoints":
						Orders.Cols[i].Name = "TrailingPoints";
						Orders.Cols[i].Visible = false;
						Orders.Cols[i].AllowDragging = false;
						break;
					case "Selector":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = "Selector";
						Orders.Cols[i].Visible = true;
						Orders.Cols[i].AllowDragging = false;
						Orders.Cols[i].AllowEditing = false;
						break;
					case "Symbol":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = Orders.Cols[i].Caption = "Symbol";
						Orders.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
						Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = false;
						break;
					case "BuySell":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = "BuySell";
						Orders.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
						Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = true;
						break;
					case "Basis":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = Orders.Cols[i].Caption = "Basis";
						Orders.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
						Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = true;
						break;
					case "Lots":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = Orders.Cols[i].Caption = "Lots";
            Orders.Cols[i].TextAlign = TextAlignEnum.RightCenter;
            Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = true;
						break;
					case "Pts.Diff.":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = Orders.Cols[i].Caption = "Pts.Diff.";
						Orders.Cols[i].TextAlign = TextAlignEnum.RightCenter;
						Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = true;
						break;
					case "Price":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = Orders.Cols[i].Caption = "Price";
						Orders.Cols[i].TextAlign = TextAlignEnum.RightCenter;
						Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = true;
						break;
					case "Type":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = Orders.Cols[i].Caption = "Type";
            Orders.Cols[i].TextAlign = TextAlignEnum.RightCenter;
            Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = true;
						break;
					case "Exp.":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = Orders.Cols[i].Caption = "Exp.";
            Orders.Cols[i].TextAlign = TextAlignEnum.RightCenter;
            Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = true;
						break;
					case "OrderDate":
						Orders.Cols[i].Width = width;
						Orders.Cols[i].Name = Orders.Cols[i].Caption = "OrderDate";
            Orders.Cols[i].TextAlign = TextAlignEnum.RightCenter;
            Orders.Cols[i].AllowEditing = false;
						Orders.Cols[i].AllowDragging = true;
						break;
					default:
						break;
				}
			}
			Orders.Redraw = true;

			// Fills the rows once straight away, before the first timer tick.
			ReloadOrders();
		}

       private void ReloadOrders()
       {

            if (_broker == null) return;
            Orders.Redraw = false;
            // Every reload clears all data rows and keeps only the fixed header row 0, then adds
            // one row per order.
            Orders.Rows.Count = 1;
            // The orders are copied into a list so this pass works on a fixed snapshot of
            // _broker.Orders.
            List<IForexOrder> orders = new List<IForexOrder>(_broker.Orders);

            // Keeps the selection only if that order still exists. If it has gone, selectedOrder
            // becomes empty and the first order in the list is marked below instead.
            if (selectedOrder != string.Empty)
            {
              string previousOrder= selectedOrder;
              selectedOrder = string.Empty;
              foreach (Order p in orders)
              {

                  if (previousOrder == p.OrderId)
                  {
                      selectedOrder = p.OrderId;
                      break;
                  }
              }

            }

            foreach (Order p in orders)
            {
              int orow = Orders.Rows.Add().Index;
              Orders[orow, "CustomerOrderReference"] = p.OrderId;
              Orders[orow, "ASSP"] = p.ASSP;
              Orders[orow, "OrderBasis"] = p.OrderBasis;
              Orders[orow, "OrderStatus"] = p.OrderStatus;
              Orders[orow, "TrailingPoints"] = p.TrailingPoints;

              // When nothing is selected, the first row gets the marker image and its ID becomes
              // the selection, so later rows fail the empty check and are marked only if their ID
              // matches.
              if (selectedOrder == string.Empty || selectedOrder == p.OrderId)
              {
                Orders[orow, "Selector"] = null;
                Orders.SetCellImage(orow, Orders.Cols.IndexOf("Selector"), ThemeManager.CurrentTheme.GridRowSelectorImage);
                selectedOrder = p.OrderId;
              }

              Orders[orow, "Symbol"] = p.Instrument.Symbol;
              Orders[orow, "BuySell"] = p.BuySell == BuySellMode.Buy ? "B" : "S";
              
              Orders[orow, "Basis"] = p.OrderBasis == OrderBasis.Limit ?
                    "Limit" : (p.ASSP ? "Stop Loss" : "Stop");

				      // Shows the size in lots rather than units; for example, 200000 units with a
				      // LotSize of 100000 displays "2".
				      Orders[orow, "Lots"] = (p.Lots/p.Instrument.LotSize).ToString("#0.##");
              Orders[orow, "Pts.Diff."] = p.Pips.ToString("N1");
              // The number of decimals follows the instrument; for example, with DecimalPlaces 4
              // the format is "N4", so 1.2345 shows as "1.2345".
              Orders[orow, "Price"] = p.Price.ToString("N" + p.Instrument.DecimalPlaces);
              Orders[orow, "Type"] = p.OrderType == ForexOrderType.Single ? "SNG" : "OCO";
              Orders[orow, "Exp."] = p.Expiry.ToString();
              Orders[orow, "OrderDate"] =p.OrderDate;

			  // Row 1 gets the Alternate styles, row 2 the Normal styles, and so on in turn.
			  CellStyle positive = orow % 2 == 0
								 ? Orders.Styles["NormalPositive"]
								 : Orders.Styles["AlternatePositive"];

			  CellStyle negative = orow % 2 == 0
								 ? Orders.Styles["NormalNegative"]
								 : Orders.Styles["AlternateNegative"];
			  
			  // A negative Lots value colors the Symbol and Pts.Diff. cells with the Negative
			  // styles; zero and above use the Positive styles.
			  Orders.SetCellStyle(orow, Orders.Cols.IndexOf("Symbol"), p.Lots < 0 ? Orders.Styles["FrozenNegative"] : Orders.Styles["FrozenPositive"]);
			  Orders.SetCellStyle(orow, Orders.Cols.IndexOf("Pts.Diff."), p.Lots < 0 ? negative : positive);
           }

            Orders.Redraw = true;
        }

        #endregion

		#region Grid events

		private void SelectionHitTest(int row)
		{
			// Row 0 is the header, and MouseRow is -1 outside any row, so only data rows change
			// the selection. The reload then moves the marker image at once.
			if (row > 0)
			{
				selectedOrder = (string)Orders[row, Orders.Cols.IndexOf("CustomerOrderReference")];
				ReloadOrders();
			}
		}

		private void OrdersMouseDown(object sender, MouseEventArgs e)
		{
			SelectionHitTest(Orders.MouseRow);

			// Местоположение курсора в месте нажатия правой кнопки мыши
			if (e.Button == MouseButtons.Right)
			{
				// Only the items that need an order are switched; New Order stays enabled even on
				// the header or on empty space.
				if (Orders.MouseRow > 0)
				{
					cmdShowChart.Enabled = true;
					cmdCancelOrder.Enabled = true;
					cmdModifyOrder.Enabled = true;
				}
				else
				{
					cmdShowChart.Enabled = false;
					cmdCancelOrder.Enabled = false;
					cmdModifyOrder.Enabled = false;
				}
			}
			// Keeps the grid's own row selection in step with the clicked row.
			Orders.RowSel = Orders.MouseRow;
		}

		#endregion

		#region Context menu handlers

		private void cmdNewOrder_Click(object sender, EventArgs e)
		{
			// An empty ID with false opens the dialog to create a new order; it is modal and
			// disposed when closed.
			using (EditOrderForm frm = new EditOrderForm(string.Empty, false, _broker))
				frm.ShowDialog();
		}

		private void cmdModifyOrder_Click(object sender, EventArgs e)
		{
			if (selectedOrder != string.Empty)
			{
				// Passes the selected ID with true, so the same dialog edits the existing order.
				using (EditOrderForm frm = new EditOrderForm(selectedOrder, true, _broker))
					frm.ShowDialog();
			}
		}

		private void OrdersMouseDoubleClick(object sender, MouseEventArgs e)
		{
			// MouseDown has already run for this click, so selectedOrder names the row that was
			// double-clicked.
			cmdModifyOrder_Click(null, null);
		}

		private void cmdCancelOrder_Click(object sender, EventArgs e)
		{
			if (selectedOrder != string.Empty)
			{
				// Button2 (No) is the default, so pressing Enter does not cancel the order.
				DialogResult dr = MessageBox.Show("Cancel selected order?", "Cancel order",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2);

				if (dr != DialogResult.Yes) return;
				try
				{
					IActionResponse resp = _broker.CancelOrder(selectedOrder);
					if (!resp.Success)
					{
						MessageBox.Show(resp.Message, "Cancel order",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1);
					}
					else
					{
						MessageBox.Show("Order cancelled", "Cancel order",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information,
						MessageBoxDefaultButton.Button1);
					}
				}
				catch
				{
					MessageBox.Show("Webservice is not available", "Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1);
				}
			}
		}
		#endregion

		private void cmdShowChart_Click(object sender, EventArgs e)
		{
			if (selectedOrder != string.Empty)
			{
				// Looks up the order in a fresh snapshot; if the selected ID is no longer there,
				// no chart opens.
				List<IForexOrder> orders = new List<IForexOrder>(_broker.Orders);

				foreach (Order p in orders)
				{
					if (selectedOrder == p.OrderId)
					{
						_broker.ShowChart(p.Instrument.Symbol, ChartType.Stick, _broker.DefaultPeriodicity, "");
						break;
					}
				}
			}
		}

		private void OrdersForm_KeyDown(object sender, KeyEventArgs e)
		{
      // KeyPreview is on, so keys reach this handler before the grid. The application manager maps
      // the key to an action, and None means it is not a hotkey.
      HotKeysAction act = _broker.ApplicationManager.GetActionByHotKey(e);
      
			if (act != HotKeysAction.None && selectedOrder != string.Empty)
      {
				List<IForexOrder> orders = new List<IForexOrder>(_broker.Orders);

				foreach (Order p in orders)
				{
					if (selectedOrder == p.OrderId)
					{
						// Runs the action for the selected order's instrument; if that order no
						// longer exists, nothing happens.
						_broker.DoAction(p.Instrument, act);
						break;
					}
				}
      }
		}
	}
}
