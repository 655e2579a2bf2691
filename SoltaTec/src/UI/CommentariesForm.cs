/*
 * Lists feed items from the broker in a two-column grid of date and title, and shows the clicked
 * item's HTML body in a web browser beside the grid. The constructor's order matters:
 * InitWorkSpace turns saved or default settings into the columns array, InitializeCommentaries
 * builds the grid columns from that array, and LoadCommentaries fills the rows. Only after that
 * are the broker, mouse and theme handlers attached. Type, Items and AddItemsChangedHandler are
 * virtual, so a derived form can show another list under another title. State writes the bounds,
 * splitter and column layout in the same key format that InitWorkSpace reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SoltaTec.Common;

using SyvaZa;

namespace SoltaTec.UI
{
    internal partial class CommentariesForm : Form, AddInFramework.IUTForm
    {
        /// <summary>
        /// Each line is a column name and a width separated by a tab. The final newline leaves an
        /// empty last entry after splitting, which InitializeCommentaries skips by using
        /// columns.Length - 1 as the column count.
        /// </summary>
        private const string DEFAULT_COLS = "Date\t90\r\nCommentary\t322\r\n";
        protected readonly Broker _broker;
        private readonly Guid _GUID = Guid.NewGuid();
        private Rectangle pos;
        private bool _restored = false;
        string[] columns = new string[0];
        public CommentariesForm(Broker broker, IEnumerable<AddInFramework.UTParameter> settings)
        {
            InitializeComponent();
            lblLoadingData.Text = "Downloading " + Type + " ...";
            // The split container stays hidden until LoadCommentaries finds at least one row,
            // which leaves the loading label in view.
            splitContainer1.Visible = false;

            _broker = broker;
            InitWorkSpace(settings);
            InitializeCommentaries();
            LoadCommentaries();
            addEventHandlers();
            // initialize themes logic:
            ThemeManager_ThemeChanged(null, null);
        }
        void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            ThemeManager.Form(this);
            ThemeManager.LoadingLabel(lblLoadingData);
            ThemeManager.Grid(Commentaries);
        }
        /// <summary>
        /// The defaults are split first, so columns is set even when settings is null and the
        /// method returns early. A "Cols" value replaces the defaults and must use the
        /// name-tab-width lines that State writes. Any of X, Y, Width or Height marks the bounds as
        /// restored, and any of them that is missing stays 0. A value that is not an integer makes
        /// int.Parse throw.
        /// </summary>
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

            // Removing "\r" lets text saved with AppendLine's "\r\n" endings split on '\n' alone.
            // For example, "Date\t90\r\nCommentary\t322\r\n" gives three entries, and the last one
            // is empty.
            cols = cols.Replace("\r", "");
            columns = cols.Split('\n');
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = Type + ": " + _broker.LoginName;
            if (_restored)
                Bounds = pos;
        }
        public Guid GUID { get { return _GUID; } }
        public virtual string Type { get { return "FX Market Reports"; } }
        /// <summary>
        /// Column lines are written in the grid's current order as name, tab and width, each ending
        /// in a newline. InitWorkSpace reads them back as the "Cols" value, so a column order set
        /// by dragging is kept.
        /// </summary>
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
                foreach (C1.Win.C1FlexGrid.Column col in Commentaries.Cols)
                    sb.AppendLine(string.Format("{0}\t{1}", col.Name, col.Width));
                state.Add(new AddInFramework.UTParameter("Cols", sb.ToString()));
                return state;
            }
        }

        #region CommentaryForm
        #region manage trading feed communication
        /// <summary>
        /// A parameterless delegate that matches LoadCommentaries, so the method can be marshalled
        /// onto the UI thread.
        /// </summary>
        private delegate void RefreshCommentaries();
        #endregion
        private void addEventHandlers()
        {
            AddItemsChangedHandler(new EventHandler(_broker_OnCommentariesChanged));
            Commentaries.MouseDown += new MouseEventHandler(Commentaries_MouseDown);
            ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
        }
        /// <summary>The reports shown; NewsForm shows the news.</summary>
        protected virtual IEnumerable<AddInFramework.IRSS2Item> Items { get { return _broker.Commentaries; } }
        protected virtual void AddItemsChangedHandler(EventHandler handler)
        {
            _broker.CommentariesChanged += handler;
        }
        /// <summary>
        /// Called from Dispose: the broker and the theme outlive the form. NewsForm listens to
        /// NewsChanged instead; removing a handler that is not there does nothing.
        /// </summary>
        private void removeEventHandlers()
        {
            _broker.CommentariesChanged -= new EventHandler(_broker_OnCommentariesChanged);
            _broker.NewsChanged -= new EventHandler(_broker_OnCommentariesChanged);
            ThemeManager.ThemeChanged -= new EventHandler(ThemeManager_ThemeChanged);
        }
        /// <summary>
        /// The broker may raise its change event on another thread. Invoke runs LoadCommentaries on
        /// the form's own thread and waits for it to finish, because grid controls must only be
        /// touched there.
        /// </summary>
        private void _broker_OnCommentariesChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
                this.Invoke(new RefreshCommentaries(LoadCommentaries));
            else
                LoadCommentaries();
        }
        private void Commentaries_MouseDown(object sender, MouseEventArgs e)
        {
            // r > 0 skips the fixed header row 0 and any negative no-row result, leaving only data
            // rows, whose UserData was set by LoadCommentaries.
            int r = Commentaries.HitTest(e.X, e.Y).Row;
            if (r > 0 && Commentaries.Rows[r].UserData is RSSItem)
            {
                label1.Visible = false;
                AddInFramework.IRSS2Item it = (AddInFramework.IRSS2Item)Commentaries.Rows[r].UserData;
                string text = it.publisherTitle + " - " + it.publisher;
                // Description is inserted as HTML exactly as given, while the publisher line is
                // HTML-encoded. pubDate is shown with its default ToString format.
                TextBrowser.DocumentText = it.Description + string.Format("<p>{0}</p><p>{1}</p>", System.Net.WebUtility.HtmlEncode(text), it.pubDate);
            }
        }
        /// <summary>
        /// Row 0 is the fixed header. For each of the columns.Length - 1 entries, the column name
        /// decides the setup. Date keeps its saved width, while Commentary gets width 1, and
        /// ExtendLastCol stretches it over the remaining space when it is the last column.
        /// LoadCommentaries writes cells by Name, while Caption is the header text, so the
        /// Commentary column shows the header "Title". An unknown name leaves that column unnamed,
        /// and a line without a tab makes parameters[1] throw.
        /// </summary>
        private void InitializeCommentaries()
        {
            Commentaries.Redraw = false;
            Commentaries.Cols.Count = columns.Length - 1;
            Commentaries.Rows.Count = 1;
            Commentaries.Rows.Fixed = 1;
            Commentaries.Rows.Frozen = 0;
            Commentaries.Cols.Fixed = 0;
            Commentaries.Cols.Frozen = 1;
            Commentaries.ShowCursor = false;
            Commentaries.AllowEditing = false;
            Commentaries.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            Commentaries.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
            Commentaries.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            Commentaries.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            Commentaries.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            Commentaries.Rows[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            for (int i = 0; i < Commentaries.Cols.Count; i++)
            {
                string[] parameters = columns[i].Split('\t');
                int width = int.Parse(parameters[1]);
                switch (parameters[0])
                {
                    case "Date":
                        Commentaries.Cols[i].Width = width;
                        Commentaries.Cols[i].Name = Commentaries.Cols[i].Caption = parameters[0];
                        Commentaries.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                        Commentaries.Cols[i].AllowEditing = false;
                        break;
                    case "Commentary":
                        Commentaries.Cols[i].Width = 1;
                        Commentaries.Cols[i].Name = "Commentary";
                        Commentaries.Cols[i].Caption = "Title";
                        Commentaries.Cols[i].AllowEditing = false;
                        break;
                }
            }
            Commentaries.ExtendLastCol = true;
            Commentaries.Redraw = true;
        }
        private void LoadCommentaries()
        {
            Commentaries.Redraw = false;
            // Setting the count back to 1 drops every data row but keeps the header, so each
            // reload rebuilds the whole list from Items. Each item must be an RSSItem, because the
            // foreach casts to that type.
            Commentaries.Rows.Count = 1;
            foreach (RSSItem c in Items)
            {
                C1.Win.C1FlexGrid.Row r = Commentaries.Rows.Add();
                // Cells are addressed by column Name, so this works whatever order the columns
                // have been dragged into.
                r["Date"] = c.pubDate;
                r["Commentary"] = c.Title;
                r.UserData = c;
            }
            splitContainer1.Visible = Commentaries.Rows.Count > 1;
            Commentaries.Redraw = true;
        }
        #endregion
    }
}
