using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SoltaTec.Common;

using SyvaZa;

namespace SoltaTec.UI
{
    internal partial class NewsForm : Form, AddInFramework.IUTForm
    {
        private const string DEFAULT_COLS = "Date\t90\r\nNews\t322\r\n";
        private readonly Broker _broker;
        private readonly Guid _GUID = Guid.NewGuid();
        private Rectangle pos;
        private bool _restored = false;
        string[] columns = new string[0];
        public NewsForm(Broker broker, IEnumerable<AddInFramework.UTParameter> settings)
        {
            InitializeComponent();
            lblLoadingData.Text = "Downloading News ...";
            splitContainer1.Visible = false;

            _broker = broker;
            InitWorkSpace(settings);
            InitializeNews();
            LoadNews();
            addEventHandlers();
            // initialize themes logic:
            ThemeManager_ThemeChanged(null, null);
        }
        void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            ThemeManager.Form(this);
            ThemeManager.LoadingLabel(lblLoadingData);
            ThemeManager.Grid(News);
        }
        private void InitWorkSpace(IEnumerable<AddInFramework.UTParameter> settings)
        {
            string cols = DEFAULT_COLS;
            cols = cols.Replace("\r", "");
            columns = cols.Split('\n');

            if (settings == null)
                return;
            int x = 0;
            int y = 0;
            int w = 0;
            int h = 0;

            foreach (AddInFramework.UTParameter p in settings)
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
                    case "Split":
                        splitContainer1.SplitterDistance = int.Parse(p.Value);
                        break;
                }
            }
            if (_restored)
                pos = new Rectangle(x, y, w, h);

            cols = cols.Replace("\r", "");
            columns = cols.Split('\n');
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "News: " + _broker.LoginName;
            if (_restored)
                Bounds = pos;
        }
        public Guid GUID { get { return _GUID; } }
        public string Type { get { return "News"; } }
        public IEnumerable<AddInFramework.UTParameter> State
        {
            get
            {
                List<AddInFramework.UTParameter> state = new List<AddInFramework.UTParameter>
                {
                    new AddInFramework.UTParameter("X", Bounds.X.ToString()),
                    new AddInFramework.UTParameter("Y", Bounds.Y.ToString()),
                    new AddInFramework.UTParameter("Width", Bounds.Width.ToString()),
                    new AddInFramework.UTParameter("Height", Bounds.Height.ToString()),
                    new AddInFramework.UTParameter("Split", splitContainer1.SplitterDistance.ToString())
                };
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (C1.Win.C1FlexGrid.Column col in News.Cols)
                    sb.AppendLine(string.Format("{0}\t{1}", col.Name, col.Width));
                state.Add(new AddInFramework.UTParameter("Cols", sb.ToString()));
                return state;
            }
        }

        #region NewsForm
        #region manage trading feed communication
        private delegate void RefreshEC();
        #endregion
        private void addEventHandlers()
        {
            _broker.NewsChanged += new EventHandler(_broker_OnNewsChanged);
            News.MouseDown += new MouseEventHandler(News_MouseDown);
            ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
        }
        private void _broker_OnNewsChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new RefreshEC(LoadNews));
        }
        private void News_MouseDown(object sender, MouseEventArgs e)
        {
            int r = News.HitTest(e.X, e.Y).Row;
            if (r > 0 && News.Rows[r].UserData is RSSItem)
            {
                label1.Visible = false;
                AddInFramework.IRSS2Item it = (AddInFramework.IRSS2Item)News.Rows[r].UserData;
                string text = it.publisherTitle + " - " + it.publisher;
                TextBrowser.DocumentText = it.Description + string.Format("<p>{0}</p><p>{1}</p>", System.Net.WebUtility.HtmlEncode(text), it.pubDate);
            }
        }
        private void InitializeNews()
        {
            News.Redraw = false;
            News.Cols.Count = columns.Length - 1;
            News.Rows.Count = 1;
            News.Rows.Fixed = 1;
            News.Rows.Frozen = 0;
            News.Cols.Fixed = 0;
            News.Cols.Frozen = 1;
            News.ShowCursor = false;
            News.AllowEditing = false;
            News.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            News.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
            News.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            News.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            News.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            News.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            for (int i = 0; i < News.Cols.Count; i++)
            {
                string[] parameters = columns[i].Split('\t');
                int width = int.Parse(parameters[1]);
                switch (parameters[0])
                {
                    case "Date":
                        News.Cols[i].Width = width;
                        News.Cols[i].Name = News.Cols[i].Caption = parameters[0];
                        News.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        News.Cols[i].AllowEditing = false;
                        break;
                    case "News":
                        News.Cols[i].Width = 1;
                        News.Cols[i].Name = "News";
                        News.Cols[i].Caption = "Title";
                        News.Cols[i].AllowEditing = false;
                        break;
                }
            }
            News.ExtendLastCol = true;
            News.Redraw = true;
        }
        private void LoadNews()
        {
            News.Redraw = false;
            News.Rows.Count = 1;
            foreach (RSSItem c in _broker.News)
            {
                C1.Win.C1FlexGrid.Row r = News.Rows.Add();
                r["Date"] = c.pubDate;
                r["News"] = c.Title;
                r.UserData = c;
            }
            splitContainer1.Visible = News.Rows.Count > 1;
            News.Redraw = true;
        }
        #endregion
    }
}
