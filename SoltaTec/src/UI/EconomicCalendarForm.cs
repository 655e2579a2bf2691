/*
 * Shows the broker's economic calendar as a read-only grid and remembers the window bounds and
 * column layout between sessions. The constructor order matters: InitWorkSpace first turns saved
 * settings into a column spec and bounds, InitializeEconomicCalendar builds the grid columns from
 * that spec, and LoadEconomicCalendar fills the rows. Later, each EconomicCalendarChanged event
 * from the broker refills the grid on the UI thread. The State property writes bounds and columns
 * back as "name\twidth" lines, the same format InitWorkSpace reads. A "Downloading" label stands
 * in for the grid whenever it has no data rows. Dispose unsubscribes from the broker and the theme
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AddInFramework;
using C1.Win.C1FlexGrid;
using SoltaTec.Common;
using System.Text;
using System.Drawing;
using SyvaZa;
using System.Resources;
using System.Xml.Serialization;
using System.ComponentModel;

namespace SoltaTec.UI
{
    internal class EconomicCalendarForm : Form, IUTForm
    {
        /// <summary>
        /// A new value for each form instance; State does not save it, so a restored form gets a
        /// different one.
        /// </summary>
        private readonly Guid _GUID = Guid.NewGuid();

        public EconomicCalendarForm(Broker Broker, IEnumerable<UTParameter> settings)
        {
            InitializeComponent();
            _broker = Broker;
            InitWorkSpace(settings);

            // The grid stays hidden behind the loading label until LoadEconomicCalendar finds at
            // least one item.
            EconomicCalendar.Visible = false;

            lblLoadingData.Visible = true;
            lblLoadingData.Dock = DockStyle.Fill;

            InitializeEconomicCalendar();
            LoadEconomicCalendar();

            addEventHandlers();
            // Applies the current theme once; afterwards the ThemeChanged subscription keeps the
            // form in step with theme changes.
            this.ThemeManager_ThemeChanged(null, null);
        }

        private void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            ThemeManager.Form(this);
            ThemeManager.LoadingLabel(lblLoadingData);
            ThemeManager.Grid(EconomicCalendar);
        }

        #region Constants Mapping

        /// <summary>
        /// One "name\twidth" entry per line with a trailing line break, so splitting gives an empty
        /// last element; InitializeEconomicCalendar's Length - 1 drops it. The width of Index is
        /// never applied.
        /// </summary>
        private const string DEFAULT_COLS = "Index\t-1\r\nDate\t90\r\nCountry\t20\r\nIndicator\t284\r\nPeriod\t60\r\nPrevious\t60\r\nForecast\t60\r\n";
        #endregion
        #region Fields
        private readonly Broker _broker;
        #endregion
        #region Private Method

        /// <summary>
        /// Bounds restored from settings; OnLoad uses them only when _restored is set.
        /// </summary>
        Rectangle pos = new Rectangle();
        string[] columns = new string[0];
        bool _restored = false;

        private void InitWorkSpace(IEnumerable<AddInFramework.UTParameter> settings)
        {
            // The defaults are parsed before the null check so the grid has a column spec even
            // without saved settings.
            string cols = DEFAULT_COLS;
            cols = cols.Replace("\r", "");
            columns = cols.Split('\n');

            if (settings == null)
                return;

            int X = 0, Y = 0, Width = 0, Height = 0;

            foreach (UTParameter s in settings)
            {
                switch (s.Key)
                {
                    // Any one of X, Y, Width or Height marks the form as restored, and keys that
                    // are missing stay 0. Int32.Parse throws on text that is not a number.
                    case "X":
                        X = Int32.Parse(s.Value);
                        _restored = true;
                        break;

                    case "Y":
                        Y = Int32.Parse(s.Value);
                        _restored = true;
                        break;

                    case "Width":
                        Width = Int32.Parse(s.Value);
                        _restored = true;
                        break;

                    case "Height":
                        Height = Int32.Parse(s.Value);
                        _restored = true;
                        break;

                    // Replaces the whole default spec; a "Cols" entry alone does not set
                    // _restored.
                    case "Cols":
                        cols = s.Value;
                        break;
                }
            }

            if (_restored)
                pos = new Rectangle(X, Y, Width, Height);

            // Removes the carriage returns that AppendLine in State writes, so "Date\t90\r\n"
            // splits into "Date\t90" and a trailing empty entry.
            cols = cols.Replace("\r", "");
            columns = cols.Split('\n');
        }
        #endregion
        #region UTForm Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.Text = "Ec.Calendar: " + _broker.LoginName;
            // Bounds are applied in OnLoad, after the base load.
            if (_restored) this.Bounds = pos;
        }
        #endregion
        #region IUTForm Members
        public Guid GUID
        {
            get { return this._GUID; }
        }

        public string Type
        {
            get { return "Economic Calendar"; }
        }

        public IEnumerable<UTParameter> State
        {
            get
            {
                List<UTParameter> list = new List<UTParameter>()
                {
                    new UTParameter("X", Bounds.X.ToString()),
                    new UTParameter("Y", Bounds.Y.ToString()),
                    new UTParameter("Width", Bounds.Width.ToString()),
                    new UTParameter("Height", Bounds.Height.ToString()),
                };

                StringBuilder cols = new StringBuilder();
                // Columns are written in their current grid order with their current widths, so
                // columns the user dragged come back in the same order next time.
                foreach (Column col in EconomicCalendar.Cols)
                    cols.AppendLine(String.Format("{0}\t{1}", col.Name, col.Width));
                list.Add(new UTParameter("Cols", cols.ToString()));

                return list;
            }
        }
        #endregion
        #region EventHandlers
        private void addEventHandlers()
        {
            // Both subscriptions go to objects that outlive the form, which is why
            // removeEventHandlers undoes them.
            _broker.EconomicCalendarChanged += new EventHandler(_broker_OnEconomicCalendarChanged);
            SyvaZa.ThemeManager.ThemeChanged += new EventHandler(this.ThemeManager_ThemeChanged);
        }

        /// <summary>
        /// Called from Dispose: the broker and the theme outlive the form.
        /// </summary>
        private void removeEventHandlers()
        {
            // A new delegate still unsubscribes, because delegates are equal when their target and
            // method match.
            _broker.EconomicCalendarChanged -= new EventHandler(_broker_OnEconomicCalendarChanged);
            SyvaZa.ThemeManager.ThemeChanged -= new EventHandler(this.ThemeManager_ThemeChanged);
        }

        private void _broker_OnEconomicCalendarChanged(object sender, EventArgs e)
        {
            // A call from another thread is marshalled to the UI thread; one on the UI thread
            // reloads at once.
            if (this.InvokeRequired)
            {
                // Invoke blocks the broker's thread until the grid has been refilled.
                this.Invoke(new RefreshEC(this.LoadEconomicCalendar));
            }
            else
                this.LoadEconomicCalendar();
        }
        #endregion
        #region Controls Event
        private void EconomicCalendar_MouseDown(object sender, MouseEventArgs e)
        {
            // Row 0 is the fixed header, so clicks on it are ignored. The text is read from
            // RowSel, the selected row.
            if (EconomicCalendar.MouseRow > 0)
            {
                int row = EconomicCalendar.RowSel;
                // Cells are read by column name, which depends on the names
                // InitializeEconomicCalendar assigns.
                string str = EconomicCalendar[row, "Indicator"] + "\r\n\n";
                str += "Period : " + EconomicCalendar[row, "Period"] + "\r\n";
                str += "Previous : " + EconomicCalendar[row, "Previous"] + "\r\n";
                str += "Forecast : " + EconomicCalendar[row, "Forecast"];

                MessageBox.Show(str, EconomicCalendar[row, "Country"] + " : " + EconomicCalendar[row, "Date"]);
            }
        }
        #endregion
        #region Inits
        /// <summary>
        /// Redraw is off while columns are configured and is turned back on at the end.
        /// </summary>
        private void InitializeEconomicCalendar()
        {
            EconomicCalendar.Redraw = false;
            // With the default spec there are 8 split entries, which gives 7 columns; column 0 is
            // fixed and frozen.
            EconomicCalendar.Cols.Count = this.columns.Length - 1;
            EconomicCalendar.Rows.Count = 1;
            EconomicCalendar.Rows.Fixed = 1;
            EconomicCalendar.Rows.Frozen = 0;
            EconomicCalendar.Cols.Fixed = 1;
            EconomicCalendar.Cols.Frozen = 1;
            EconomicCalendar.ShowCursor = false;
            EconomicCalendar.AllowEditing = false;
            EconomicCalendar.AllowDragging = AllowDraggingEnum.Columns;
            EconomicCalendar.AllowSorting = AllowSortingEnum.Free;
            EconomicCalendar.SelectionMode = SelectionModeEnum.Row;
            EconomicCalendar.HighLight = HighLightEnum.Never;
            EconomicCalendar.FocusRect = FocusRectEnum.None;
            EconomicCalendar.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
            for (int i = 0; i < EconomicCalendar.Cols.Count; i++)
            {
                // Each entry is "name\twidth". An entry without a tab would make vals[1] throw,
                // and a name not matched below leaves that column unnamed.
                string[] vals = columns[i].Split('\t');
                int w = Int32.Parse(vals[1]);

                switch (vals[0])
                {
                    // Index is hidden and cannot be dragged; it only keeps the row number from
                    // loading.
                    case "Index":
                        EconomicCalendar.Cols[i].Name = "Index";
                        EconomicCalendar.Cols[i].Visible = false;
                        EconomicCalendar.Cols[i].AllowDragging = false;
                        break;

                    case "Date":
                        EconomicCalendar.Cols[i].Width = w;
                        EconomicCalendar.Cols[i].Name = EconomicCalendar.Cols[i].Caption = "Date";
                        EconomicCalendar.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
                        EconomicCalendar.Cols[i].AllowEditing = false;
                        EconomicCalendar.Cols[i].AllowDragging = true;
                        break;

                    case "Country":
                        EconomicCalendar.Cols[i].Width = w;
                        // Unlike the other columns, Country gets a name but no caption.
                        EconomicCalendar.Cols[i].Name = "Country";
                        EconomicCalendar.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
                        EconomicCalendar.Cols[i].AllowEditing = false;
                        EconomicCalendar.Cols[i].AllowDragging = true;
                        break;

                    case "Indicator":
                        EconomicCalendar.Cols[i].Width = w;
                        EconomicCalendar.Cols[i].Name = EconomicCalendar.Cols[i].Caption = "Indicator";
                        EconomicCalendar.Cols[i].AllowEditing = false;
                        EconomicCalendar.Cols[i].AllowDragging = true;
                        break;

                    case "Period":
                        EconomicCalendar.Cols[i].Width = w;
                        EconomicCalendar.Cols[i].Name = EconomicCalendar.Cols[i].Caption = "Period";
                        EconomicCalendar.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        EconomicCalendar.Cols[i].AllowEditing = false;
                        EconomicCalendar.Cols[i].AllowDragging = true;
                        break;

                    case "Previous":
                        EconomicCalendar.Cols[i].Width = w;
                        EconomicCalendar.Cols[i].Name = EconomicCalendar.Cols[i].Caption = "Previous";
                        EconomicCalendar.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        EconomicCalendar.Cols[i].AllowEditing = false;
                        EconomicCalendar.Cols[i].AllowDragging = true;
                        break;

                    case "Forecast":
                        EconomicCalendar.Cols[i].Width = w;
                        EconomicCalendar.Cols[i].Name = EconomicCalendar.Cols[i].Caption = "Forecast";
                        EconomicCalendar.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        EconomicCalendar.Cols[i].AllowEditing = false;
                        EconomicCalendar.Cols[i].AllowDragging = true;
                        break;
                }
            }
            EconomicCalendar.Redraw = true;
        }
        #endregion
        #region Synk control
        private void LoadEconomicCalendar()
        {
            // Resetting to one row keeps only the header, so each reload replaces the rows rather
            // than adding to them.
            EconomicCalendar.Redraw = false;
            EconomicCalendar.Rows.Count = 1;

            int r;
            foreach (CalendarItem item in _broker.EconomicCalendar)
            {
                r = EconomicCalendar.Rows.Add().Index;
                // Stores the row number at load time in the hidden Index column.
                EconomicCalendar[r, "Index"] = r;

                EconomicCalendar[r, "Date"] = item.Date;
                EconomicCalendar[r, "Country"] = item.Country;
                EconomicCalendar[r, "Indicator"] = item.Indicator;
                EconomicCalendar[r, "Period"] = item.Period;
                EconomicCalendar[r, "Previous"] = item.Previous;
                EconomicCalendar[r, "Forecast"] = item.Forecast;
            }

            // Rows.Count above one means at least one item arrived; with none, the loading label
            // takes the form's space again.
            if (EconomicCalendar.Rows.Count > 1)
            {
                EconomicCalendar.Visible = true;
                EconomicCalendar.Dock = DockStyle.Fill;
                lblLoadingData.Visible = false;
                lblLoadingData.Dock = DockStyle.None;
                EconomicCalendar.Redraw = true;
            }
            else
            {
                EconomicCalendar.Visible = false;
                EconomicCalendar.Dock = DockStyle.None;
                lblLoadingData.Visible = true;
                lblLoadingData.Dock = DockStyle.Fill;
            }
        }
        #endregion
        #region InnerTypes
        /// <summary>
        /// Matches LoadEconomicCalendar's signature so it can be passed to Invoke.
        /// </summary>
        private delegate void RefreshEC();
        #endregion

        #region Designer
        private IContainer components = null;
        private C1FlexGrid EconomicCalendar;
        private Label lblLoadingData;

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing happens only on an explicit dispose, before the components are
            // released.
            if (disposing)
                removeEventHandlers();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both controls are created here, and the label's text is what users see
        /// while the calendar has no rows.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EconomicCalendarForm));
            this.EconomicCalendar = new C1FlexGrid();
            this.lblLoadingData = new Label();
            ((ISupportInitialize)(this.EconomicCalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // EconomicCalendar
            // 
            this.EconomicCalendar.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.EconomicCalendar.Location = new Point(0, 0);
            this.EconomicCalendar.Name = "EconomicCalendar";
            this.EconomicCalendar.Rows.DefaultSize = 17;
            this.EconomicCalendar.Size = new Size(594, 79);
            this.EconomicCalendar.TabIndex = 2;
            this.EconomicCalendar.Visible = false;
            this.EconomicCalendar.MouseDown += new MouseEventHandler(this.EconomicCalendar_MouseDown);
            // 
            // lblLoadingData
            // 
            this.lblLoadingData.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblLoadingData.ForeColor = Color.SteelBlue;
            this.lblLoadingData.Location = new Point(12, 96);
            this.lblLoadingData.Name = "lblLoadingData";
            this.lblLoadingData.Size = new Size(570, 50);
            this.lblLoadingData.TabIndex = 4;
            this.lblLoadingData.Text = "Downloading Economic calendar ...";
            this.lblLoadingData.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // EconomicCalendarForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(594, 155);
            this.Controls.Add(this.lblLoadingData);
            this.Controls.Add(this.EconomicCalendar);
            this.Name = "EconomicCalendarForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "EconomicCalendarForm";
            ((ISupportInitialize)(this.EconomicCalendar)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
