/*
 * Shows the broker's index quotes in a grid and rebuilds every row whenever the broker raises
 * IndicesChanged. The constructor's order matters: the designer controls are created, saved
 * settings are parsed into bounds and a column list, columns are built from that list, and only
 * then are rows filled by column name. State writes bounds and each column's name and width back
 * in the same tab-and-newline format that InitWorkSpace reads, so layout and column order survive
 * a save and restore. While no rows exist, a loading label fills the form instead of the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AddInFramework;
using SoltaTec.Common;

namespace SoltaTec.UI
{
	internal class IndicesForm : Form, IUTForm
	{
		/// <summary>
		/// Each line is "name TAB width"; the trailing line break makes Split yield an empty last
		/// element, so 9 entries give 10 elements and 9 columns.
		/// </summary>
		const string DEFAULT_COLS = "Symbol\t60\r\nName\t210\r\nLast\t80\r\nChange\t80\r\nDate\t120\r\nOpen\t80\r\nHigh\t80\r\nLow\t80\r\nPrevious\t80\r\n";
		
		readonly Broker _broker;
		/// <summary>
		/// A fresh identifier for each instance; it is not read from the settings.
		/// </summary>
		readonly Guid _GUID = Guid.NewGuid();
		Rectangle pos;
		bool _restored;
		string[] columns = new string[0];

		System.ComponentModel.IContainer components;
		C1.Win.C1FlexGrid.C1FlexGrid Indices;
		Label lblLoadingData;

		/// <summary>
		/// Lets LoadIndices be passed to Invoke so it runs on the form's thread.
		/// </summary>
		delegate void RefreshIndices();

		public IndicesForm(Broker Broker, IEnumerable<UTParameter> settings)
		{
			InitializeComponent();
			_broker = Broker;
			
			InitWorkSpace(settings);
			
			Indices.Visible = false;
			lblLoadingData.Visible = true;
			lblLoadingData.Dock = DockStyle.Fill;
			
			// Must run before LoadIndices, which writes cells by column name.
			InitializeIdices();
			
			LoadIndices();
			_broker.IndicesChanged += _broker_OnIndicesChanged;
			SyvaZa.ThemeManager.ThemeChanged += ThemeManager_ThemeChanged;
			// Called once directly so the current theme is applied at construction, not only after
			// a later change.
			ThemeManager_ThemeChanged(null, null);
		}
		
		void ThemeManager_ThemeChanged(object sender, EventArgs e)
		{
			SyvaZa.ThemeManager.Form(this);
			SyvaZa.ThemeManager.LoadingLabel(lblLoadingData);
			SyvaZa.ThemeManager.Grid(Indices);
		}
		
		void InitWorkSpace(IEnumerable<UTParameter> settings)
		{
			string cols = DEFAULT_COLS;
			// Stripping carriage returns first lets lists separated by either CRLF or LF split the
			// same way on the line feed.
			cols = cols.Replace("\r", "");
			columns = cols.Split('\n');
			
			// Without settings the default columns are kept and the bounds are not restored.
			if (settings == null) return;
				
			// Any missing bound stays 0, so a setting list with only X still restores, with zero
			// width and height.
			int X = 0, Y = 0, Width = 0, Height = 0;
			
			foreach (UTParameter setting in settings)
			{
				switch (setting.Key)
				{
					case "X":
						// int.Parse throws on a non-numeric value, and the exception leaves the
						// constructor.
						X = int.Parse(setting.Value);
						_restored = true;
						break;
					case "Y":
						Y = int.Parse(setting.Value);
						_restored = true;
						break;
					case "Width":
						Width = int.Parse(setting.Value);
						_restored = true;
						break;
					case "Height":
						Height = int.Parse(setting.Value);
						_restored = true;
						break;
					// Replaces the whole default list with the string State produced.
					case "Cols":
						cols = setting.Value;
						break;
				}
			}
			if (_restored)
			{
				pos = new Rectangle(X, Y, Width, Height);
			}
			cols = cols.Replace("\r", "");
			columns = cols.Split('\n');
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Text = string.Format("Indices: {0}", _broker.LoginName);
			// Applied on load so the saved position and size take the place of the designer size.
			if (_restored) Bounds = pos;
		}
		
		#region IUTForm Members
		public Guid GUID { get { return _GUID; } }

		public string Type { get { return "Indices"; } }

		public IEnumerable<UTParameter> State
		{
			get
			{
				List<UTParameter> settings = new List<UTParameter>
				{
					new UTParameter("X", Bounds.X.ToString()),
					new UTParameter("Y", Bounds.Y.ToString()),
					new UTParameter("Width", Bounds.Width.ToString()),
					new UTParameter("Height", Bounds.Height.ToString())
				};
				
				StringBuilder cols = new StringBuilder();
				// Columns are visited in their current order, so columns the user has dragged or
				// resized are saved that way.
				foreach (C1.Win.C1FlexGrid.Column col in Indices.Cols)
				{
					cols.AppendLine(string.Format("{0}\t{1}", col.Name, col.Width));
				}
				settings.Add(new UTParameter("Cols", cols.ToString()));
				return settings;
			}
		}
		#endregion
		
		void _broker_OnIndicesChanged(object sender, EventArgs e)
		{
			// When the event arrives on another thread, Invoke runs LoadIndices on the form's
			// thread and waits for it to finish.
			if (InvokeRequired)
			{
				Invoke(new RefreshIndices(LoadIndices));
			}
			else
				LoadIndices();
		}
		
		void InitializeIdices()
		{
			Indices.Redraw = false;
			
			// Subtracting one drops the empty element left by the trailing line break.
			Indices.Cols.Count = columns.Length - 1;
			Indices.Rows.Count = 1;
			Indices.Rows.Fixed = 1;
			Indices.Rows.Frozen = 0;
			Indices.Cols.Fixed = 0;
			// The first column stays in view during horizontal scrolling.
			Indices.Cols.Frozen = 1;
			Indices.ShowCursor = false;
			Indices.AllowEditing = false;
			Indices.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
			Indices.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
			Indices.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			Indices.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			Indices.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			Indices.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			
			for (int i = 0; i < Indices.Cols.Count; i++)
			{
				// A name not matched below leaves that column unnamed, with the grid's default
				// width.
				string[] items = columns[i].Split('\t');
				int width = int.Parse(items[1]);
				string columnfield = items[0];
				switch (columnfield)
				{
					case "Symbol":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "Symbol";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = false;
						break;
					case "Name":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "Name";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = true;
						break;
					case "Last":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "Last";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = true;
						Indices.Cols[i].Format = "N2";
						break;
					case "Change":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "Change";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = true;
						Indices.Cols[i].Format = "N2";
						break;
					case "Date":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "Date";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = true;
						break;
					case "Open":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "Open";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = true;
						Indices.Cols[i].Format = "N2";
						break;
					case "High":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "High";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = true;
						Indices.Cols[i].Format = "N2";
						break;
					case "Low":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "Low";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = true;
						Indices.Cols[i].Format = "N2";
						break;
					case "Previous":
						Indices.Cols[i].Width = width;
						Indices.Cols[i].Name = Indices.Cols[i].Caption = "Previous";
						Indices.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
						Indices.Cols[i].AllowEditing = false;
						Indices.Cols[i].AllowDragging = true;
						Indices.Cols[i].Format = "N2";
						break;
				}
			}
			Indices.Redraw = true;
		}
		
		void LoadIndices()
		{
			Indices.Redraw = false;
			// Cutting back to the header row makes each event a full rebuild, so rows the broker
			// removed disappear.
			Indices.Rows.Count = 1;
			foreach (IndicesItem row in _broker.Indices)
			{
				int insertedRow = Indices.Rows.Add().Index;
				Indices[insertedRow, "Symbol"] = row.Symbol;
				Indices[insertedRow, "Name"] = row.Name;
				Indices[insertedRow, "Last"] = row.Last;
				// Example: Last 105.50 and PreviousClose 100.00 give 5.50.
				Indices[insertedRow, "Change"] = row.Last - row.PreviousClose;
				Indices[insertedRow, "Date"] = row.Date.ToLocalTime().ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo);
				Indices[insertedRow, "Open"] = row.Open;
				Indices[insertedRow, "High"] = row.High;
				Indices[insertedRow, "Low"] = row.Low;
				Indices[insertedRow, "Previous"] = row.PreviousClose;
				
				// The first data row has index 1 and takes the Alternate styles, the second takes
				// the Normal ones, and so on.
				C1.Win.C1FlexGrid.CellStyle positive = insertedRow % 2 == 0 ? Indices.Styles["NormalPositive"] : Indices.Styles["AlternatePositive"];
				C1.Win.C1FlexGrid.CellStyle negative = insertedRow % 2 == 0 ? Indices.Styles["NormalNegative"] : Indices.Styles["AlternateNegative"];
				
				// Only a change strictly below zero gets the negative style; zero counts as
				// positive.
				Indices.SetCellStyle(insertedRow, Indices.Cols.IndexOf("Last"), row.Last - row.PreviousClose < 0 ? negative : positive);
				Indices.SetCellStyle(insertedRow, Indices.Cols.IndexOf("Change"), row.Last - row.PreviousClose < 0 ? negative : positive);
			}
			// More than one row means at least one quote arrived; an empty broker list keeps the
			// loading label in front.
			if (Indices.Rows.Count > 1)
			{
				Indices.Visible = true;
				Indices.Dock = DockStyle.Fill;
				lblLoadingData.Visible = false;
				lblLoadingData.Dock = DockStyle.None;
				Indices.Redraw = true;
			}
			else
			{
				Indices.Visible = false;
				Indices.Dock = DockStyle.None;
				lblLoadingData.Visible = true;
				lblLoadingData.Dock = DockStyle.Fill;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The broker and the theme outlive the form.
			if (disposing)
			{
				// Unhooking here stops the longer-lived event sources from keeping this form alive
				// or calling its handlers after disposal.
				_broker.IndicesChanged -= _broker_OnIndicesChanged;
				SyvaZa.ThemeManager.ThemeChanged -= ThemeManager_ThemeChanged;
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the grid's column setup here is replaced by InitializeIdices, and the
		/// label's text is what shows while no quotes exist.
		/// </summary>
		void InitializeComponent()
		{
			Indices = new C1.Win.C1FlexGrid.C1FlexGrid();
			lblLoadingData = new Label();
			((System.ComponentModel.ISupportInitialize)Indices).BeginInit();
			SuspendLayout();
			// 
			// Indices
			// 
			Indices.AllowEditing = false;
			Indices.ColumnInfo = "10,0,0,0,0,85,Columns:";
			Indices.Location = new Point(0, 0);
			Indices.Name = "Indices";
			Indices.Rows.DefaultSize = 17;
			Indices.Size = new Size(874, 107);
			Indices.TabIndex = 2;
			// 
			// lblLoadingData
			// 
			lblLoadingData.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 204);
			lblLoadingData.ForeColor = Color.SteelBlue;
			lblLoadingData.Location = new Point(141, 147);
			lblLoadingData.Name = "lblLoadingData";
			lblLoadingData.Size = new Size(570, 50);
			lblLoadingData.TabIndex = 5;
			lblLoadingData.Text = "Downloading Indices ...";
			lblLoadingData.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// IndicesForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(874, 243);
			Controls.Add(lblLoadingData);
			Controls.Add(Indices);
			Name = "IndicesForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = "Indices Form";
			((System.ComponentModel.ISupportInitialize)Indices).EndInit();
			ResumeLayout(false);
		}
	}
}
