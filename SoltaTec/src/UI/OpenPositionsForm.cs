/*
 * Shows the broker's open positions in a grid and lets the user close them, edit their orders or
 * open a chart. The constructor reads the saved layout first, then builds the columns from it,
 * hooks the grid and theme events, and fills the grid. A 200 ms timer then rebuilds every row and
 * the unrealized P/L footer on each tick. The selected symbol, the hovered Close row and its cell
 * style are fields shared by the rebuild and the mouse handlers. These fields are how a selection
 * or a button look survives each rebuild. State writes bounds and column layout in the same format
 * the constructor's settings are parsed from.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;
using SoltaTec.Common;
using SyvaZa;

namespace SoltaTec.UI
{

	/// <summary>
	/// Positions window for one broker; the host stores and restores it through GUID, Type and
	/// State.
	/// </summary>
	internal class OpenPositionsForm : Form, AddInFramework.IUTForm
	{
		/// <summary>
		/// Default layout, one "name&lt;TAB&gt;width" line per column. The trailing line break
		/// leaves an empty last entry after splitting.
		/// </summary>
		private const string DEFAULT_COLS="Selector\t16\r\nSymbol\t60\r\nLots\t30\r\nPips\t40\r\nP/L($)\t80\r\nAv.Rate\t60\r\nCurrent\t60\r\nStoploss\t60\r\nLimit\t60\r\nClose\t48\r\n";
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem cmdCreateModifyAO;
		private C1.Win.C1FlexGrid.C1FlexGrid OpenPositionGrid;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem cmdShowChart;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem cmdClosePosition;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lblUPL;
		private System.Windows.Forms.Panel footer;
		private System.Windows.Forms.Label NetPL;
		private System.Windows.Forms.Button btnCloseAll;

        private readonly Broker _broker;
        /// <summary>
        /// Saved window bounds, applied in OnLoad only when _restored is set.
        /// </summary>
        private Rectangle	pos;
		private bool _restored=false;
		
		#region InitializeComponent
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The theme outlives the form.
				ThemeManager.ThemeChanged -= new EventHandler(ThemeManager_ThemeChanged);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Data row whose Close cell is hovered or pressed; 0 means none, since row 0 is the
		/// header.
		/// </summary>
		private int gridButtonRow;
		/// <summary>
		/// Style given to the Close cell of gridButtonRow on each rebuild, so hover and press looks
		/// survive the 200 ms refresh.
		/// </summary>
		private C1.Win.C1FlexGrid.CellStyle _gridButtonStyle;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmdCreateModifyAO = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenPositionGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdClosePosition = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdShowChart = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lblUPL = new System.Windows.Forms.Label();
			this.footer = new System.Windows.Forms.Panel();
			this.btnCloseAll = new System.Windows.Forms.Button();
			this.NetPL = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.OpenPositionGrid)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.footer.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCreateModifyAO
			// 
			this.cmdCreateModifyAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.cmdCreateModifyAO.Name = "cmdCreateModifyAO";
			this.cmdCreateModifyAO.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.cmdCreateModifyAO.Size = new System.Drawing.Size(212, 22);
			this.cmdCreateModifyAO.Text = "Create/Modify AO ...";
			this.cmdCreateModifyAO.Click += new System.EventHandler(this.cmdCreateModifyAO_Click);
			// 
			// OpenPositionGrid
			// 
			this.OpenPositionGrid.AllowEditing = false;
			this.OpenPositionGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
			this.OpenPositionGrid.ColumnInfo = "10,1,0,0,0,85,Columns:";
			this.OpenPositionGrid.ContextMenuStrip = this.contextMenuStrip1;
			this.OpenPositionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OpenPositionGrid.Location = new System.Drawing.Point(0, 0);
			this.OpenPositionGrid.Name = "OpenPositionGrid";
			this.OpenPositionGrid.Rows.DefaultSize = 17;
			this.OpenPositionGrid.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Columns;
			this.OpenPositionGrid.Size = new System.Drawing.Size(502, 129);
			this.OpenPositionGrid.TabIndex = 3;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdCreateModifyAO,
            this.toolStripSeparator2,
            this.cmdClosePosition,
            this.toolStripSeparator1,
            this.cmdShowChart});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(213, 82);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(209, 6);
			// 
			// cmdClosePosition
			// 
			this.cmdClosePosition.Name = "cmdClosePosition";
			this.cmdClosePosition.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.cmdClosePosition.Size = new System.Drawing.Size(212, 22);
			this.cmdClosePosition.Text = "Close Position ...";
			this.cmdClosePosition.Click += new System.EventHandler(this.cmdClosePosition_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
			// 
			// cmdShowChart
			// 
			this.cmdShowChart.Name = "cmdShowChart";
			this.cmdShowChart.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
			this.cmdShowChart.Size = new System.Drawing.Size(212, 22);
			this.cmdShowChart.Text = "Show Chart ...";
			this.cmdShowChart.Click += new System.EventHandler(this.cmdShowChart_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 200;
			this.timer1.Tick += new System.EventHandler(this.timerOPGridRefresh_Tick);
			// 
			// lblUPL
			// 
			this.lblUPL.AutoSize = true;
			this.lblUPL.Location = new System.Drawing.Point(89, 6);
			this.lblUPL.Name = "lblUPL";
			this.lblUPL.Size = new System.Drawing.Size(28, 13);
			this.lblUPL.TabIndex = 1;
			this.lblUPL.Text = "0.00";
			this.lblUPL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// footer
			// 
			this.footer.Controls.Add(this.btnCloseAll);
			this.footer.Controls.Add(this.lblUPL);
			this.footer.Controls.Add(this.NetPL);
			this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footer.Location = new System.Drawing.Point(0, 129);
			this.footer.Name = "footer";
			this.footer.Size = new System.Drawing.Size(502, 24);
			this.footer.TabIndex = 2;
			// 
			// btnCloseAll
			// 
			this.btnCloseAll.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCloseAll.FlatAppearance.BorderSize = 0;
			this.btnCloseAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCloseAll.Location = new System.Drawing.Point(427, 0);
			this.btnCloseAll.Name = "btnCloseAll";
			this.btnCloseAll.Size = new System.Drawing.Size(75, 24);
			this.btnCloseAll.TabIndex = 3;
			this.btnCloseAll.Text = "Close All";
			this.btnCloseAll.UseVisualStyleBackColor = true;
			this.btnCloseAll.Click += new System.EventHandler(this.btnCloseALL_Click);
			// 
			// NetPL
			// 
			this.NetPL.AutoSize = true;
			this.NetPL.Location = new System.Drawing.Point(3, 6);
			this.NetPL.Name = "NetPL";
			this.NetPL.Size = new System.Drawing.Size(80, 13);
			this.NetPL.TabIndex = 0;
			this.NetPL.Text = "Net P/L (USD):";
			this.NetPL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OpenPositionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(502, 153);
			this.Controls.Add(this.OpenPositionGrid);
			this.Controls.Add(this.footer);
			this.KeyPreview = true;
			this.Name = "OpenPositionsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "OpenPositionsForm";
			this.Resize += new System.EventHandler(this.OPControl_Resize);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenPositionsForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.OpenPositionGrid)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.footer.ResumeLayout(false);
			this.footer.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Layout lines from InitWorkSpace; InitializeOpenPositionGrid reads one per grid column.
		/// </summary>
		private string[] columns=new string[0];
		/// <summary>
		/// Created once per instance and never read from settings, so every new form gets a new id.
		/// </summary>
		private readonly Guid _GUID=Guid.NewGuid();
		/// <summary>
		/// Symbol of the selected position; empty means none, and the next rebuild then selects the
		/// first row.
		/// </summary>
		string selectedSymbol=string.Empty;
		public OpenPositionsForm(Broker Broker, IEnumerable<AddInFramework.UTParameter> settings)
		{
			InitializeComponent();
			_broker = Broker;

			NetPL.Text = string.Format("Net P/L ({0}):", Broker.BaseCurrency);

			// Must run before InitializeOpenPositionGrid, which sizes the grid from columns.
			InitWorkSpace(settings);

			OpenPositionGrid.MouseDown	  +=new System.Windows.Forms.MouseEventHandler(OpenPositionGridMouseDown);
			OpenPositionGrid.MouseEnterCell+=new RowColEventHandler(OpenPositionGridMouseEnterCell);
			OpenPositionGrid.MouseLeaveCell+=new RowColEventHandler(OpenPositionGridMouseLeaveCell);
			OpenPositionGrid.MouseUp	  +=new MouseEventHandler(OpenPositionGridMouseUp);
			OpenPositionGrid.MouseDoubleClick+=new MouseEventHandler(OpenPositionGrid_MouseDoubleClick);
			
			InitializeOpenPositionGrid();

			ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
			// Applies the current theme at once; this also runs a refresh through
			// timerOPGridRefresh_Tick.
			ThemeManager_ThemeChanged(null, null);

			// Set after the theme is applied so the looked-up style exists.
			_gridButtonStyle = OpenPositionGrid.Styles["ButtonPassive"];
			btnCloseAll.MouseDown += new MouseEventHandler(btnCloseAllMouseDown);
			btnCloseAll.MouseUp += new MouseEventHandler(btnCloseAllMouseUp);
			btnCloseAll.MouseEnter += new EventHandler(btnCloseAllMouseEnter);
			btnCloseAll.MouseLeave += new EventHandler(btnCloseAllMouseLeave);

			LoadOpenPositionGrid();
		}

		void ThemeManager_ThemeChanged(object sender, EventArgs e)
		{
			ThemeManager.Form(this);
			ThemeManager.Grid(OpenPositionGrid);

			ThemeManager.Button(btnCloseAll, ButtonState.Inactive);

			ThemeManager.Footer(footer);
			ThemeManager.Footer(NetPL, FontStyle.Regular, TextStyle.Default);

			// Rebuilds the rows so the cell styles of the new theme show without waiting for the
			// timer.
			timerOPGridRefresh_Tick(null, null);
		}

		private void InitWorkSpace(IEnumerable<AddInFramework.UTParameter> settings)
		{
			string s=DEFAULT_COLS;

			// Strips carriage returns so both "\r\n" and "\n" layouts split the same way.
			s=s.Replace("\r", "");
			columns=s.Split('\n');

			// With no settings the default layout stands and the form keeps its designer bounds.
			if(settings==null) return;

			// Any of X, Y, Width or Height marks the bounds as restored; keys not given stay 0.
			// int.Parse throws on non-numeric values.
			int x=0, y=0, w=0, h=0;
			foreach(AddInFramework.UTParameter p in settings)
			{
				switch(p.Key)
				{
					case "X": x=int.Parse(p.Value); _restored=true; break;
					case "Y": y=int.Parse(p.Value); _restored=true; break;
					case "Width": w=int.Parse(p.Value); _restored=true; break;
					case "Height": h=int.Parse(p.Value); _restored=true; break;
					// A saved layout replaces the default one; it is parsed again just below.
					case "Cols": s=p.Value; break;
				}
			}

			if(_restored)
				pos=new Rectangle(x, y, w, h);

			s=s.Replace("\r", "");
			columns=s.Split('\n');
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// The title is set here because _broker is needed.
			this.Text = "Positions: "+_broker.LoginName;
			if(_restored)
				this.Bounds=pos;
		}

		#region IUTForm Members

		/// <summary>
        /// 
        /// Gets(ReadOnly) Globaly Unigue GUID.
        /// 
		/// Each plugin form has to return its own Global Unique IDentifier to let the client
		/// app store and restore the workspace.
        /// 
		/// </summary>
		/// 
        public Guid GUID
        {
            get { return _GUID; }
        }

        public string Type { get { return "Positions"; } }

        public IEnumerable<AddInFramework.UTParameter> State
        {
            get
            {
                // Saved bounds; InitWorkSpace reads the same keys back.
                List<AddInFramework.UTParameter> state = new List<AddInFramework.UTParameter>()
                {
                    new AddInFramework.UTParameter("X", Bounds.X.ToString()),
                    new AddInFramework.UTParameter("Y", Bounds.Y.ToString()),
                    new AddInFramework.UTParameter("Width", Bounds.Width.ToString()),
                    new AddInFramework.UTParameter("Height", Bounds.Height.ToString())
                };

                var cols = new System.Text.StringBuilder();
                // Walks columns in their current display order, so restoring keeps dragged column
                // positions and widths. Each line ends with a newline, matching the Length-1 count
                // in InitializeOpenPositionGrid.
                foreach (Column c in OpenPositionGrid.Cols)
                    cols.AppendLine(string.Format("{0}\t{1}", c.Name, c.Width));
                state.Add(new AddInFramework.UTParameter("Cols", cols.ToString()));

                return state;
            }
        }
		#endregion

		private void timerOPGridRefresh_Tick(object sender, EventArgs e)
		{
			if(_broker!=null)
			{
				// Full rebuild on every tick, so the grid follows broker changes within about 200
				// ms.
				LoadOpenPositionGrid();

				var upl = _broker.Balance.UnrealizedProfit;
				lblUPL.Text=upl.ToString("N2");
				// Red style when the unrealized profit is below zero; zero counts as positive.
				ThemeManager.Footer(lblUPL, FontStyle.Bold, upl<0?TextStyle.Negative:TextStyle.Positive);
			}
		}

		#region OpenPositionGrid Methods
		private void InitializeOpenPositionGrid()
		{
			// Turns off painting while the grid is reshaped, so the grid repaints once when Redraw
			// is turned back on.
			OpenPositionGrid.Redraw=false;

			// Drops the empty entry left by the trailing newline. For example, 10 layout lines
			// split into 11 entries and give 10 columns.
			OpenPositionGrid.Cols.Count=columns.Length-1;
			OpenPositionGrid.Rows.Count=1;
			OpenPositionGrid.Rows.Fixed=1;
			
			OpenPositionGrid.Rows.Frozen=0;

			OpenPositionGrid.Cols.Fixed=0;
			// The first two columns stay visible when the grid scrolls sideways; by default these
			// are Selector and Symbol.
			OpenPositionGrid.Cols.Frozen=2;

			OpenPositionGrid.ShowCursor=false;
			OpenPositionGrid.AllowEditing=false;
			OpenPositionGrid.AllowDragging=AllowDraggingEnum.Columns;
			OpenPositionGrid.AllowSorting=AllowSortingEnum.Free;
			OpenPositionGrid.SelectionMode=SelectionModeEnum.Row;
			
			OpenPositionGrid.HighLight=HighLightEnum.Never;
			OpenPositionGrid.FocusRect=FocusRectEnum.None;
			
			OpenPositionGrid.Rows[0].TextAlign=TextAlignEnum.CenterCenter;

			for(int i=0; i<OpenPositionGrid.Cols.Count; i++)
			{
				// Each entry is "name<TAB>width"; a line without a tab makes pars[1] throw.
				var pars=columns[i].Split('\t');
				int w=int.Parse(pars[1]);
				switch(pars[0])
				{
					case "Selector":					
						OpenPositionGrid.Cols[i].Width=w;
						// Names are the keys the rest of the form uses, through grid[row, name]
						// and Cols.IndexOf. A name not listed here leaves that column unnamed.
						OpenPositionGrid.Cols[i].Name="Selector";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=false;
						break;
					case "Symbol":
						OpenPositionGrid.Cols[i].Width=w;
						OpenPositionGrid.Cols[i].Name=OpenPositionGrid.Cols[i].Caption="Symbol";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=false;
						break;
					case "Lots":
						OpenPositionGrid.Cols[i].Width=w;
						OpenPositionGrid.Cols[i].Name=OpenPositionGrid.Cols[i].Caption="Lots";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=true;
						break;
					case "Pips":
						OpenPositionGrid.Cols[i].Width=w;
						OpenPositionGrid.Cols[i].Name=OpenPositionGrid.Cols[i].Caption="Pips";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=true;
						break;
					case "P/L($)":
						OpenPositionGrid.Cols[i].Width=w;
						// The name stays "P/L($)" as a key while the caption shows the broker's
						// base currency.
						OpenPositionGrid.Cols[i].Name="P/L($)";
						OpenPositionGrid.Cols[i].Caption = string.Format("P/L({0})", _broker.BaseCurrency);
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=true;
						break;
					case "Av.Rate":
						OpenPositionGrid.Cols[i].Width=w;
						OpenPositionGrid.Cols[i].Name=OpenPositionGrid.Cols[i].Caption="Av.Rate";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=true;
						break;
					case "Current":
						OpenPositionGrid.Cols[i].Width=w;
						OpenPositionGrid.Cols[i].Name=OpenPositionGrid.Cols[i].Caption="Current";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=true;
						break;
					case "Stoploss":
						OpenPositionGrid.Cols[i].Width=w;
						OpenPositionGrid.Cols[i].Name=OpenPositionGrid.Cols[i].Caption="Stoploss";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=true;
						break;
					case "Limit":
						OpenPositionGrid.Cols[i].Width=w;
						OpenPositionGrid.Cols[i].Name=OpenPositionGrid.Cols[i].Caption="Limit";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=true;
						break;
					case "Close":
						OpenPositionGrid.Cols[i].Width=w;
						OpenPositionGrid.Cols[i].Name="Close";
						OpenPositionGrid.Cols[i].Caption="Action";
						OpenPositionGrid.Cols[i].AllowEditing=false;
						OpenPositionGrid.Cols[i].AllowDragging=true;
						break;
				}
			}

			OpenPositionGrid.Redraw=true;
		} 

        void LoadOpenPositionGrid()
		{
			try
			{
				OpenPositionGrid.Redraw=false;

				// Keeps only the header row; all data rows are rebuilt from the broker's current
				// positions.
				OpenPositionGrid.Rows.Count=1;

				// If the selected symbol no longer has a position, the selection is cleared so the
				// first row gets it below.
				if(selectedSymbol!=string.Empty)
				{										
					string previousSymbol=selectedSymbol;
					selectedSymbol=string.Empty;

					foreach(SoltaTec.Common.OpenPosition oP in _broker.OpenPositions)
					{
						if(previousSymbol==oP.Instrument.Symbol)
						{
							selectedSymbol=oP.Instrument.Symbol;
							break;
						}
					}					
				}

				foreach(SoltaTec.Common.OpenPosition oP in _broker.OpenPositions)
				{
					int i=OpenPositionGrid.Rows.Add().Index;
					string rateFormat= "N"+oP.Instrument.DecimalPlaces;

					// Marks the first row when nothing is selected, and every row whose symbol
					// matches the selection. It sets selectedSymbol, so later rows of other
					// symbols are not marked.
					if(selectedSymbol==string.Empty || selectedSymbol==oP.Instrument.Symbol)
					{
						OpenPositionGrid[i, "Selector"]=null;
						OpenPositionGrid.SetCellImage(i, OpenPositionGrid.Cols.IndexOf("Selector"), ThemeManager.CurrentTheme.GridRowSelectorImage);
						selectedSymbol=oP.Instrument.Symbol;
					}
					
					OpenPositionGrid[i, "Symbol"]  = oP.Instrument.Symbol;
					// Shows lots in units of the instrument's lot size. For example, 250000 with a
					// lot size of 100000 shows "2.5".
					OpenPositionGrid[i, "Lots"]	   = (oP.Lots/oP.Instrument.LotSize).ToString("#0.##");
					OpenPositionGrid[i, "Av.Rate"] = oP.AvPrice.ToString(rateFormat);
					// A negative Lots value is a short, which is shown against Ask; longs are
					// shown against Bid.
					OpenPositionGrid[i, "Current"] = ((oP.Lots<0) ? oP.Instrument.Ask:oP.Instrument.Bid).ToString(rateFormat);
					// A zero stop loss or limit counts as not set and shows as blank.
					OpenPositionGrid[i, "Stoploss"]= oP.StopLoss!=0 ? oP.StopLoss.ToString(rateFormat):"";
					OpenPositionGrid[i, "Limit"]   = oP.Limit!=0 ? oP.Limit.ToString(rateFormat):"";
					OpenPositionGrid[i, "Pips"]	   = oP.Pips.ToString("N1");
					// Divides the raw P/L by the broker's CrossCoefficient.
					OpenPositionGrid[i, "P/L($)"]= (oP.ProfitLoss / _broker.CrossCoefficient).ToString("N2");
					OpenPositionGrid[i, "Close"]= "Close";

					// Stripes rows by index parity: row 1 uses the Alternate styles, row 2 the
					// Normal ones, and so on.
					var norm = i % 2 == 0 ? OpenPositionGrid.Styles["NormalPositive"] : OpenPositionGrid.Styles["AlternatePositive"];
					var neg = i % 2 == 0 ? OpenPositionGrid.Styles["NormalNegative"] : OpenPositionGrid.Styles["AlternateNegative"];
					
					OpenPositionGrid.SetCellStyle(i, OpenPositionGrid.Cols.IndexOf("Symbol"), oP.Lots < 0 ? OpenPositionGrid.Styles["FrozenNegative"] : OpenPositionGrid.Styles["FrozenPositive"]);
					OpenPositionGrid.SetCellStyle(i, OpenPositionGrid.Cols.IndexOf("Pips"), oP.Pips < 0 ? neg : norm);
					// The P/L colour follows the sign of Pips, not of ProfitLoss.
					OpenPositionGrid.SetCellStyle(i, OpenPositionGrid.Cols.IndexOf("P/L($)"), oP.Pips < 0 ? neg : norm);

					if (i == gridButtonRow)
					{
						OpenPositionGrid.SetCellStyle(i, OpenPositionGrid.Cols.IndexOf("Close"), _gridButtonStyle);
					}
					else
					{
						OpenPositionGrid.SetCellStyle(i, OpenPositionGrid.Cols.IndexOf("Close"), "ButtonPassive");
					}
				}

				// Close All is hidden while there are no data rows.
				btnCloseAll.Visible=OpenPositionGrid.Rows.Count>1;

				OpenPositionGrid.Redraw=true;
				
			}
			catch(Exception)
			{
			}
		}

		#endregion

		#region OpenPositionControl Events
		private void OPControl_Resize(object sender, System.EventArgs e)
		{
			var cSize = this.ClientSize;
			
			// Leaves a 20-pixel strip at the bottom of the client area for the footer.
			OpenPositionGrid.Size = new System.Drawing.Size(cSize.Width, cSize.Height - 20);
			footer.Bounds=new Rectangle(0, cSize.Height-20, cSize.Width, 20);
		}
		#endregion
		
		#region OpenPositionGrid Mouse Events
		private void SelectionHitTest(int row)
		{
			// Ignores the header row and clicks outside any row (row -1).
			if(row>0)
			{
				selectedSymbol=(string)OpenPositionGrid[row, OpenPositionGrid.Cols.IndexOf("Symbol")];
				// Rebuilds at once so the selector image moves to the clicked row.
				LoadOpenPositionGrid();
			}
		}
		
		private void OpenPositionGridMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Selection runs first, so the close call below acts on the clicked row's symbol.
			SelectionHitTest(OpenPositionGrid.MouseRow);

			if(OpenPositionGrid.MouseRow>0)
			{
				if(e.Button==MouseButtons.Right)
				{
					// The context menu opens only on right-clicks over a data row; every other
					// click disables it.
					this.contextMenuStrip1.Enabled=true;
					return;
				}
				if(OpenPositionGrid.MouseCol==OpenPositionGrid.Cols.IndexOf("Close"))		// Click 'Close' cell
				{
					_gridButtonStyle = OpenPositionGrid.Styles["ButtonPressed"];
					OpenPositionGrid.SetCellStyle(OpenPositionGrid.MouseRow, OpenPositionGrid.MouseCol, _gridButtonStyle);

					// Uses the selection just made, so a click on a row's Close cell closes that
					// row's position.
					this.cmdClosePosition_Click(null, null);
					return;
				}
			}
			this.contextMenuStrip1.Enabled=false;
		}

		private void OpenPositionGridMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			HitTestInfo	hit = OpenPositionGrid.HitTest(e.X, e.Y);

			if(hit.Row>0 && hit.Column==OpenPositionGrid.Cols.IndexOf("Close"))		// Click 'Close' cell
			{
				// Stores the row so the next rebuild keeps the hover look on it.
				this.gridButtonRow = hit.Row;
				_gridButtonStyle = OpenPositionGrid.Styles["ButtonActive"];
				OpenPositionGrid.SetCellStyle(hit.Row, hit.Column, _gridButtonStyle);
			}
		}

		private void OpenPositionGridMouseEnterCell(object sender, RowColEventArgs e)
		{
			if(e.Row > 0 && e.Col==OpenPositionGrid.Cols.IndexOf("Close"))		// Enter into 'Close' cell
			{
				this.gridButtonRow = e.Row;
				_gridButtonStyle = OpenPositionGrid.Styles["ButtonActive"];
				OpenPositionGrid.SetCellStyle(e.Row, e.Col, _gridButtonStyle);
			}
		}

		private void OpenPositionGridMouseLeaveCell(object sender, RowColEventArgs e)
		{
			if(e.Row > 0 && e.Col==OpenPositionGrid.Cols.IndexOf("Close"))		// Leave 'Close' cell
			{
				// Row 0 is never a data row, so rebuilds paint every Close cell as passive.
				this.gridButtonRow = 0;
				_gridButtonStyle = OpenPositionGrid.Styles["ButtonPassive"];
				// Any exception from SetCellStyle here is ignored; the row may be gone after a
				// rebuild.
				try{OpenPositionGrid.SetCellStyle(e.Row, e.Col, _gridButtonStyle);}catch(Exception) {}
			}
		}
		#endregion

		#region OpenPositionGrid Show Context Menu Events
		private void cmdShowChart_Click(object sender, System.EventArgs e)
		{
			if(selectedSymbol!=string.Empty)
				_broker.ShowChart(selectedSymbol, AddInFramework.ChartType.Stick, _broker.DefaultPeriodicity, "");
		}

		private void cmdClosePosition_Click(object sender, System.EventArgs e)
		{
			// Closes only the first position with the selected symbol, then stops.
			foreach(SoltaTec.Common.OpenPosition oP in _broker.OpenPositions)
			{
				if(selectedSymbol==oP.Instrument.Symbol)
				{
					// Asks first only when the application settings exist and ask for
					// confirmation. "No" is the default button, and declining closes nothing.
					if(_broker.ApplicationManager != null && _broker.ApplicationManager.Settings != null && _broker.ApplicationManager.Settings.ConfirmMessage)
					{
						DialogResult res=MessageBox.Show("Do you really want to close "+selectedSymbol+" position?", "", MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
						if(res!=DialogResult.Yes) break;
					}

					ShowClosePositionsResult(oP.ClosePosition(true));
					break;
				}
			}
		}

		private void OpenPositionGrid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// MouseDown has already moved the selection to the clicked row.
			cmdCreateModifyAO_Click(null, null);
		}

		private void cmdCreateModifyAO_Click(object sender, System.EventArgs e)
		{
			if(selectedSymbol!=string.Empty)
			{
				// Modal; the form is disposed when the dialog closes.
				using(EditOrderForm f=new EditOrderForm(selectedSymbol, false, _broker))
					f.ShowDialog();
			}
		}
		#endregion
		
		#region Close All Button
		/// <summary>
		/// Set by a Close All click and cleared by the next MouseUp, which then shows the button
		/// inactive instead of hovered.
		/// </summary>
		private bool afterCloseALLClick;
		
		private void btnCloseAllMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ThemeManager.Button(btnCloseAll, ButtonState.Pushed);
		}

		private void btnCloseAllMouseUp(object sender, MouseEventArgs e)
		{
			if (this.afterCloseALLClick)
			{
				ThemeManager.Button(btnCloseAll, ButtonState.Inactive);
				this.afterCloseALLClick = false;
			}
			else
			{
				ThemeManager.Button(btnCloseAll, ButtonState.Checked);
			}
		}

		private void btnCloseAllMouseEnter(object sender, EventArgs e)
		{
			ThemeManager.Button(btnCloseAll, ButtonState.Checked);
		}

		private void btnCloseAllMouseLeave(object sender, EventArgs e)
		{
			ThemeManager.Button(btnCloseAll, ButtonState.Inactive);
		}

		private void btnCloseALL_Click(object sender, System.EventArgs e)
		{
			this.afterCloseALLClick = true;
			var opList = new List<SoltaTec.Common.OpenPosition>();

			if(_broker.ApplicationManager != null && _broker.ApplicationManager.Settings != null && _broker.ApplicationManager.Settings.ConfirmMessage)
			{
				DialogResult res=MessageBox.Show("Do you really want to close all positions?", "", MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
				if(res!=DialogResult.Yes) return;
			}
			
			// Snapshots clones first, so closing does not run inside enumeration of the broker's
			// collection.
			foreach(SoltaTec.Common.OpenPosition oP in _broker.OpenPositions)
			{
				opList.Add(oP.Clone());
			}
			if(opList.Count>0)
			{
				bool success=true;
				string resultText=string.Empty;

				var rspo = new ActionResponse();

				foreach(SoltaTec.Common.OpenPosition oP in opList)
				{
					// The last response object is reused to carry the combined result.
					rspo = (ActionResponse)oP.ClosePosition(true);
					// Overall success only if every close succeeded. For two closes with one
					// failure, the Error box lists both messages separated by a blank line.
					success&=rspo.Success;
					resultText+=(resultText==string.Empty ? "":"\n\n")+rspo.Message;
				}
				
				rspo.Success=success;
				rspo.Message=resultText;

				ShowClosePositionsResult(rspo);
			}

			ThemeManager.Button(btnCloseAll, ButtonState.Inactive);
		}

		private static void ShowClosePositionsResult(AddInFramework.IActionResponse rsp)
		{
			// Success shows an information box; failure shows a warning box titled "Error".
			if(rsp.Success)
				MessageBox.Show(rsp.Message, "Success", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			else
				MessageBox.Show(rsp.Message, "Error", MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
		}

		#endregion

		private void OpenPositionsForm_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so keys reach this handler before the grid gets them.
			var action = _broker.ApplicationManager.GetActionByHotKey(e);
			// The menu is enabled only while the key is handled, so PerformClick on its items
			// takes effect. It is disabled again at the end.
			contextMenuStrip1.Enabled = true;

			// No hotkey acts while no position is selected.
			if (selectedSymbol != string.Empty)
			{
				// Delete closes the selected position and Insert opens the order editor, both
				// through the menu items' click handlers.
				if (action == AddInFramework.HotKeysAction.Delete)
					this.cmdClosePosition.PerformClick();
				else if (action == AddInFramework.HotKeysAction.Insert)
					this.cmdCreateModifyAO.PerformClick();
				else
				{
					// Other hotkey actions go to the instrument of the selected position.
					var inst = _broker.GetInstrument(selectedSymbol);
					// An instrument not found for the symbol leaves the key unhandled.
					if (inst!=null)
						inst.Broker.DoAction(inst, action);
				}
			}
			contextMenuStrip1.Enabled = false;
		}

	}
}
