// Stand-in for ComponentOne's C1.Win.C1FlexGrid grid (not served by any registry), with only the members this project uses, written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// A plain grid control: rows, columns, cell values, styles and images, painted row by row.
    /// Row 0 is the header and shows the column captions. Rows scroll with the mouse wheel;
    /// there are no scroll bars, no editing and no column dragging.
    /// </summary>
    public class C1FlexGrid : Control, ISupportInitialize
    {
        private readonly CellStyleCollection styles;
        private readonly RowCollection rows;
        private readonly ColumnCollection cols;
        private bool redraw = true;
        private bool extendLastCol;
        private int initDepth;
        private int mouseRow = -1;
        private int mouseCol = -1;
        private int cursorRow = -1;
        private int rowSel = -1;
        private int scrollRow;
        private Column sortColumn;
        private bool sortDescending;
        private string columnInfo;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            styles = new CellStyleCollection(this);
            rows = new RowCollection(this);
            cols = new ColumnCollection(this);
            rows.Count = 1;
            rows.Fixed = 1;
            cols.Count = 10;
            cols.Fixed = 1;
            AllowEditing = true;
            AllowSorting = AllowSortingEnum.SingleColumn;
            ShowCursor = true;
        }

        /// <summary>Raised when the pointer moves onto a cell.</summary>
        public event RowColEventHandler MouseEnterCell;

        /// <summary>Raised when the pointer moves off a cell.</summary>
        public event RowColEventHandler MouseLeaveCell;

        public bool AllowEditing { get; set; }

        public AllowDraggingEnum AllowDragging { get; set; }

        public AllowSortingEnum AllowSorting { get; set; }

        /// <summary>
        /// SelectionMode, HighLight, FocusRect, ShowCursor and BorderStyle are only stored in this
        /// stub, and painting never reads them. C1FlexGrid uses them to draw a selection highlight,
        /// a focus rectangle, a row cursor and a border, but here no selection, cursor or border is
        /// ever drawn.
        /// </summary>
        public SelectionModeEnum SelectionMode { get; set; }

        public HighLightEnum HighLight { get; set; }

        public FocusRectEnum FocusRect { get; set; }

        public bool ShowCursor { get; set; }

        public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }

        public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }

        /// <summary>Widens the last visible column to the right edge of the control.</summary>
        public bool ExtendLastCol
        {
            get { return extendLastCol; }
            set { extendLastCol = value; Repaint(); }
        }

        /// <summary>False suspends painting; setting it back to true repaints.</summary>
        public bool Redraw
        {
            get { return redraw; }
            set { redraw = value; Repaint(); }
        }

        /// <summary>Designer layout string, "count,fixed,...": only the column count and fixed count are used.</summary>
        public string ColumnInfo
        {
            get { return columnInfo; }
            set
            {
                columnInfo = value;
                string[] parts = (value ?? string.Empty).Split(',');
                int count;
                int fixedCount;
                if (parts.Length > 1 && int.TryParse(parts[0], out count) && int.TryParse(parts[1], out fixedCount))
                {
                    cols.Count = count;
                    cols.Fixed = fixedCount;
                }
            }
        }

        public RowCollection Rows
        {
            get { return rows; }
        }

        public ColumnCollection Cols
        {
            get { return cols; }
        }

        public CellStyleCollection Styles
        {
            get { return styles; }
        }

        /// <summary>Row of the cell under the pointer at the last mouse event, -1 when on no cell.</summary>
        public int MouseRow
        {
            get { return mouseRow; }
        }

        /// <summary>Column of the cell under the pointer at the last mouse event, -1 when on no cell.</summary>
        public int MouseCol
        {
            get { return mouseCol; }
        }

        /// <summary>Current row: the data row last clicked, else the first data row, else -1.</summary>
        public int Row
        {
            // Row has no setter in this stub and moves only when the mouse goes down on a data
            // row. In C1FlexGrid, Row can also be set in code and follows keyboard navigation.
            get
            {
                if (cursorRow >= rows.Fixed && cursorRow < rows.Count)
                {
                    return cursorRow;
                }
                return rows.Count > rows.Fixed ? rows.Fixed : -1;
            }
        }

        /// <summary>End row of the selection; a stored value past the last row gives Row.</summary>
        public int RowSel
        {
            get { return rowSel < rows.Count ? rowSel : Row; }
            set { rowSel = value; }
        }

        /// <summary>The value in that row and the column of that Name; an unknown name throws.</summary>
        public object this[int row, string colName]
        {
            get { return rows[row][colName]; }
            set { rows[row][colName] = value; }
        }

        public object this[int row, int col]
        {
            get { return rows[row].GetValue(cols[col]); }
            set { rows[row].SetValue(cols[col], value); }
        }

        /// <summary>Gives a cell its own style; null clears it. A cell outside the grid is ignored.</summary>
        public void SetCellStyle(int row, int col, CellStyle style)
        {
            if (IsCell(row, col))
            {
                rows[row].Get(cols[col]).Style = style;
                Repaint();
            }
        }

        /// <summary>Gives a cell the style of that name (none when the name is unknown).</summary>
        public void SetCellStyle(int row, int col, string styleName)
        {
            SetCellStyle(row, col, styles[styleName]);
        }

        /// <summary>Shows an image at the left of a cell; null removes it. A cell outside the grid is ignored.</summary>
        public void SetCellImage(int row, int col, Image image)
        {
            if (IsCell(row, col))
            {
                rows[row].Get(cols[col]).Image = image;
                Repaint();
            }
        }

        /// <summary>The cell at a client point in the current layout; Row and Column are -1 off the cells.</summary>
        public HitTestInfo HitTest(int x, int y)
        {
            List<int> widths;
            List<int> colList = DisplayedColumns(out widths);
            List<int> rowList = DisplayedRows();
            // The row under the point comes from dividing y by DefaultSize, so each displayed row
            // counts as exactly that high here, and OnPaint draws them the same way. C1FlexGrid
            // lays out each row by its own height.
            int index = y >= 0 ? y / rows.DefaultSize : -1;
            if (x >= 0 && index >= 0 && index < rowList.Count)
            {
                int left = 0;
                for (int i = 0; i < colList.Count; i++)
                {
                    if (x < left + widths[i])
                    {
                        return new HitTestInfo(rowList[index], colList[i]);
                    }
                    left += widths[i];
                }
            }
            return new HitTestInfo(-1, -1);
        }

        void ISupportInitialize.BeginInit()
        {
            initDepth++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initDepth > 0)
            {
                initDepth--;
            }
            Repaint();
        }

        internal void Repaint()
        {
            if (redraw && initDepth == 0)
            {
                Invalidate();
            }
        }

        internal Column ColumnByName(string name)
        {
            int index = cols.IndexOf(name);
            if (index < 0)
            {
                throw new ArgumentException("The grid has no column named '" + name + "'.", "name");
            }
            return cols[index];
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            TrackMouse(e.X, e.Y);
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TrackMouse(e.X, e.Y);
            if (mouseRow >= rows.Fixed)
            {
                cursorRow = mouseRow;
                rowSel = mouseRow;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            TrackMouse(e.X, e.Y);
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            TrackMouse(-1, -1);
            base.OnMouseLeave(e);
        }

        /// <summary>A left click on a header cell sorts the data rows by that column; a second click reverses.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && AllowSorting != AllowSortingEnum.None
                && hit.Row >= 0 && hit.Row < rows.Fixed && hit.Column >= 0)
            {
                Sort(cols[hit.Column]);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            scrollRow = Math.Max(0, Math.Min(MaxScrollRow(), scrollRow - Math.Sign(e.Delta) * 3));
            Repaint();
            TrackMouse(e.X, e.Y);
            base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!redraw || initDepth > 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            using (SolidBrush empty = new SolidBrush(styles.EmptyArea.BackColor))
            {
                g.FillRectangle(empty, ClientRectangle);
            }
            List<int> widths;
            List<int> colList = DisplayedColumns(out widths);
            List<int> rowList = DisplayedRows();
            int height = rows.DefaultSize;
            for (int i = 0; i < rowList.Count; i++)
            {
                int left = 0;
                for (int j = 0; j < colList.Count; j++)
                {
                    Rectangle bounds = new Rectangle(left, i * height, widths[j], height);
                    if (bounds.Width > 0 && bounds.IntersectsWith(e.ClipRectangle))
                    {
                        PaintCell(g, rowList[i], colList[j], bounds);
                    }
                    left += widths[j];
                }
            }
            base.OnPaint(e);
        }

        private bool IsCell(int row, int col)
        {
            return row >= 0 && row < rows.Count && col >= 0 && col < cols.Count;
        }

        private void TrackMouse(int x, int y)
        {
            HitTestInfo hit = HitTest(x, y);
            if (hit.Row == mouseRow && hit.Column == mouseCol)
            {
                return;
            }
            int oldRow = mouseRow;
            int oldCol = mouseCol;
            mouseRow = hit.Row;
            mouseCol = hit.Column;
            if (oldRow >= 0 && MouseLeaveCell != null)
            {
                MouseLeaveCell(this, new RowColEventArgs(oldRow, oldCol));
            }
            if (mouseRow >= 0 && MouseEnterCell != null)
            {
                MouseEnterCell(this, new RowColEventArgs(mouseRow, mouseCol));
            }
        }

        /// <summary>Fixed and frozen rows, then the scrollable rows from the scroll position down to the bottom edge.</summary>
        private List<int> DisplayedRows()
        {
            List<int> list = new List<int>();
            int head = Math.Min(rows.Count, rows.Fixed + rows.Frozen);
            for (int r = 0; r < head; r++)
            {
                list.Add(r);
            }
            scrollRow = Math.Min(scrollRow, MaxScrollRow());
            for (int r = head + scrollRow; r < rows.Count && list.Count * rows.DefaultSize < ClientSize.Height; r++)
            {
                list.Add(r);
            }
            return list;
        }

        private int MaxScrollRow()
        {
            int head = Math.Min(rows.Count, rows.Fixed + rows.Frozen);
            int room = Math.Max(1, ClientSize.Height / rows.DefaultSize - head);
            return Math.Max(0, rows.Count - head - room);
        }

        /// <summary>Visible columns in order with their painted widths (ExtendLastCol widens the last).</summary>
        private List<int> DisplayedColumns(out List<int> widths)
        {
            List<int> list = new List<int>();
            widths = new List<int>();
            int total = 0;
            for (int c = 0; c < cols.Count; c++)
            {
                if (cols[c].Visible)
                {
                    list.Add(c);
                    widths.Add(cols[c].DisplayWidth);
                    total += cols[c].DisplayWidth;
                }
            }
            if (extendLastCol && list.Count > 0 && total < ClientSize.Width)
            {
                widths[widths.Count - 1] += ClientSize.Width - total;
            }
            return list;
        }

        private void PaintCell(Graphics g, int r, int c, Rectangle bounds)
        {
            var row = rows[r];
            Column col = cols[c];
            Cell cell = row.Find(col);
            bool isFixed = r < rows.Fixed || c < cols.Fixed;
            CellStyle kind = isFixed ? styles.Fixed
                : r < rows.Fixed + rows.Frozen || c < cols.Fixed + cols.Frozen ? styles.Frozen
                : (r - rows.Fixed) % 2 == 1 ? styles.Alternate
                : styles.Normal;
            CellStyle own = cell != null ? cell.Style : null;
            Color back = Color.Empty;
            Color fore = Color.Empty;
            Font font = null;
            Image backImage = null;
            foreach (CellStyle style in new[] { own, kind, styles.Normal })
            {
                if (style != null)
                {
                    back = back.IsEmpty ? style.BackColor : back;
                    fore = fore.IsEmpty ? style.ForeColor : fore;
                    font = font ?? style.Font;
                    backImage = backImage ?? style.BackgroundImage;
                }
            }
            TextAlignEnum align = (own != null ? own.AlignOrNull : null) ?? row.AlignOrNull ?? col.AlignOrNull
                ?? kind.AlignOrNull ?? styles.Normal.AlignOrNull ?? TextAlignEnum.LeftCenter;

            using (SolidBrush brush = new SolidBrush(back.IsEmpty ? BackColor : back))
            {
                g.FillRectangle(brush, bounds);
            }
            if (backImage != null && backImage.Width > 0 && backImage.Height > 0)
            {
                using (TextureBrush brush = new TextureBrush(backImage, WrapMode.Tile))
                {
                    brush.TranslateTransform(bounds.X, bounds.Y);
                    g.FillRectangle(brush, bounds);
                }
            }
            using (Pen pen = new Pen(isFixed ? SystemColors.ControlDark : SystemColors.ControlLight))
            {
                g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }

            GraphicsState state = g.Save();
            g.SetClip(new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1), CombineMode.Intersect);
            Rectangle textBounds = Rectangle.Inflate(bounds, -2, 0);
            if (cell != null && cell.Image != null)
            {
                Image image = cell.Image;
                g.DrawImage(image, bounds.X + 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                textBounds.X += image.Width + 2;
                textBounds.Width -= image.Width + 2;
            }
            string text = FormatValue(row.GetValue(col), col.Format);
            if (text.Length > 0)
            {
                TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter
                    | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
                // Only CenterCenter and RightCenter change placement here. Every other
                // TextAlignEnum value draws left-aligned and vertically centred. C1FlexGrid also
                // honours the top, bottom and general alignments.
                flags |= align == TextAlignEnum.CenterCenter ? TextFormatFlags.HorizontalCenter
                    : align == TextAlignEnum.RightCenter ? TextFormatFlags.Right
                    : TextFormatFlags.Left;
                TextRenderer.DrawText(g, text, font ?? Font, textBounds, fore.IsEmpty ? ForeColor : fore, flags);
            }
            g.Restore(state);
        }

        private static string FormatValue(object value, string format)
        {
            if (value == null)
            {
                return string.Empty;
            }
            IFormattable formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(format))
            {
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            }
            return value.ToString();
        }

        /// <summary>Sorts the rows below the fixed ones by a column's values (stable; nulls first).</summary>
        private void Sort(Column col)
        {
            sortDescending = col == sortColumn && !sortDescending;
            sortColumn = col;
            int first = Math.Min(rows.Fixed, rows.Count);
            var body = rows.List.GetRange(first, rows.Count - first);
            Comparer<object> comparer = Comparer<object>.Create(CompareValues);
            var sorted = sortDescending
                ? body.OrderByDescending(r => r.GetValue(col), comparer).ToList()
                : body.OrderBy(r => r.GetValue(col), comparer).ToList();
            rows.List.RemoveRange(first, body.Count);
            rows.List.AddRange(sorted);
            rows.Renumber();
            Repaint();
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            IComparable comparable = a as IComparable;
            if (comparable != null && a.GetType() == b.GetType())
            {
                return comparable.CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }
    }
}
