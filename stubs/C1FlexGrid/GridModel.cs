// Stand-in for ComponentOne's C1.Win.C1FlexGrid grid (not served by any registry), with only the members this project uses, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>Border look of the grid. Only the value the project sets.</summary>
    public enum BorderStyleEnum
    {
        XpThemes
    }
}

namespace C1.Win.C1FlexGrid
{
    /// <summary>Horizontal alignment of cell text; the text is always centred vertically.</summary>
    public enum TextAlignEnum
    {
        LeftCenter,
        CenterCenter,
        RightCenter
    }

    /// <summary>Layout of a style's background image. Images are always tiled.</summary>
    public enum ImageAlignEnum
    {
        Tile
    }

    /// <summary>What the user may drag. Kept, not acted on: columns stay where they are.</summary>
    public enum AllowDraggingEnum
    {
        Columns
    }

    /// <summary>Whether a click on a header cell sorts the rows by that column.</summary>
    public enum AllowSortingEnum
    {
        None,
        SingleColumn,
        Free
    }

    /// <summary>Selection unit: a click on a data row makes it the current row.</summary>
    public enum SelectionModeEnum
    {
        Row
    }

    /// <summary>Highlighting of the selection. The selection is never painted.</summary>
    public enum HighLightEnum
    {
        Never
    }

    /// <summary>Focus rectangle of the current cell. None is drawn.</summary>
    public enum FocusRectEnum
    {
        None
    }

    /// <summary>Themed header painting. Headers are painted with the Fixed style.</summary>
    public enum ShowThemedHeadersEnum
    {
        Columns
    }

    /// <summary>
    /// A named look for cells. Properties left unset (empty colour, null font or image, no
    /// alignment) fall through to the style of the cell's kind and then to Normal.
    /// </summary>
    public class CellStyle
    {
        private readonly C1FlexGrid owner;
        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Font font;
        private Image backgroundImage;
        private ImageAlignEnum backgroundImageLayout = ImageAlignEnum.Tile;
        private TextAlignEnum? textAlign;

        internal CellStyle(C1FlexGrid owner)
        {
            this.owner = owner;
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; owner.Repaint(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; owner.Repaint(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; owner.Repaint(); }
        }

        public Image BackgroundImage
        {
            get { return backgroundImage; }
            set { backgroundImage = value; owner.Repaint(); }
        }

        public ImageAlignEnum BackgroundImageLayout
        {
            get { return backgroundImageLayout; }
            set { backgroundImageLayout = value; owner.Repaint(); }
        }

        public TextAlignEnum TextAlign
        {
            get { return textAlign ?? TextAlignEnum.LeftCenter; }
            set { textAlign = value; owner.Repaint(); }
        }

        internal TextAlignEnum? AlignOrNull
        {
            get { return textAlign; }
        }
    }

    /// <summary>The grid's styles: six built-in ones and those added by name.</summary>
    public class CellStyleCollection
    {
        private readonly C1FlexGrid owner;
        private readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();

        internal CellStyleCollection(C1FlexGrid owner)
        {
            this.owner = owner;
            Normal = Add("Normal");
            Normal.BackColor = SystemColors.Window;
            Normal.ForeColor = SystemColors.WindowText;
            Alternate = Add("Alternate");
            Fixed = Add("Fixed");
            Fixed.BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Frozen = Add("Frozen");
            Highlight = Add("Highlight");
            Highlight.BackColor = SystemColors.Highlight;
            Highlight.ForeColor = SystemColors.HighlightText;
            EmptyArea = Add("EmptyArea");
            EmptyArea.BackColor = SystemColors.AppWorkspace;
        }

        public CellStyle Normal { get; private set; }

        public CellStyle Alternate { get; private set; }

        public CellStyle Fixed { get; private set; }

        public CellStyle Frozen { get; private set; }

        public CellStyle Highlight { get; private set; }

        public CellStyle EmptyArea { get; private set; }

        /// <summary>The style of that name, or null when there is none.</summary>
        public CellStyle this[string name]
        {
            get
            {
                CellStyle style;
                return name != null && styles.TryGetValue(name, out style) ? style : null;
            }
        }

        /// <summary>Adds a style; a name already present returns the existing style.</summary>
        public CellStyle Add(string name)
        {
            CellStyle style;
            if (!styles.TryGetValue(name, out style))
            {
                style = new CellStyle(owner);
                styles.Add(name, style);
            }
            return style;
        }
    }

    /// <summary>What one cell holds besides its row and column.</summary>
    internal class Cell
    {
        public object Value;
        public CellStyle Style;
        public Image Image;
    }

    /// <summary>A grid row: its cells, keyed by column, and the caller's data.</summary>
    public class Row
    {
        private readonly C1FlexGrid owner;
        private readonly Dictionary<Column, Cell> cells = new Dictionary<Column, Cell>();
        private TextAlignEnum? textAlign;

        internal Row(C1FlexGrid owner, int index)
        {
            this.owner = owner;
            Index = index;
        }

        /// <summary>Position of the row in the grid; row 0 is the header.</summary>
        public int Index { get; internal set; }

        public object UserData { get; set; }

        public TextAlignEnum TextAlign
        {
            get { return textAlign ?? TextAlignEnum.LeftCenter; }
            set { textAlign = value; owner.Repaint(); }
        }

        /// <summary>The value in the column of that Name; an unknown name throws.</summary>
        public object this[string colName]
        {
            get { return GetValue(owner.ColumnByName(colName)); }
            set { SetValue(owner.ColumnByName(colName), value); }
        }

        internal TextAlignEnum? AlignOrNull
        {
            get { return textAlign; }
        }

        /// <summary>Row 0 holds the column captions; other rows hold their own values.</summary>
        internal object GetValue(Column col)
        {
            if (Index == 0)
            {
                return col.Caption;
            }
            Cell cell = Find(col);
            return cell != null ? cell.Value : null;
        }

        internal void SetValue(Column col, object value)
        {
            if (Index == 0)
            {
                col.Caption = Convert.ToString(value);
                return;
            }
            Get(col).Value = value;
            owner.Repaint();
        }

        internal Cell Find(Column col)
        {
            Cell cell;
            return cells.TryGetValue(col, out cell) ? cell : null;
        }

        internal Cell Get(Column col)
        {
            Cell cell = Find(col);
            if (cell == null)
            {
                cell = new Cell();
                cells.Add(col, cell);
            }
            return cell;
        }
    }

    /// <summary>A grid column. Width -1 means the default width.</summary>
    public class Column
    {
        internal const int DefaultWidth = 80;

        private readonly C1FlexGrid owner;
        private string caption = string.Empty;
        private int width = -1;
        private bool visible = true;
        private TextAlignEnum? textAlign;
        private string format;

        internal Column(C1FlexGrid owner)
        {
            this.owner = owner;
            AllowDragging = true;
            AllowEditing = true;
        }

        public string Name { get; set; }

        /// <summary>Text of the header cell (row 0).</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; owner.Repaint(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; owner.Repaint(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; owner.Repaint(); }
        }

        public bool AllowDragging { get; set; }

        public bool AllowEditing { get; set; }

        public TextAlignEnum TextAlign
        {
            get { return textAlign ?? TextAlignEnum.LeftCenter; }
            set { textAlign = value; owner.Repaint(); }
        }

        /// <summary>Format string for IFormattable values, such as "N2".</summary>
        public string Format
        {
            get { return format; }
            set { format = value; owner.Repaint(); }
        }

        internal TextAlignEnum? AlignOrNull
        {
            get { return textAlign; }
        }

        internal int DisplayWidth
        {
            get { return width < 0 ? DefaultWidth : width; }
        }
    }

    /// <summary>Rows or columns: setting Count truncates or appends, fixed ones come first.</summary>
    public abstract class RowColCollection<T>
    {
        internal readonly List<T> List = new List<T>();
        internal readonly C1FlexGrid owner;
        private int fixedCount;
        private int frozen;

        internal RowColCollection(C1FlexGrid owner, int fixedCount)
        {
            this.owner = owner;
            this.fixedCount = fixedCount;
        }

        internal abstract T Create(int index);

        /// <summary>Fewer than Fixed lowers Fixed.</summary>
        public int Count
        {
            get { return List.Count; }
            set
            {
                if (value < List.Count)
                {
                    List.RemoveRange(value, List.Count - value);
                }
                while (List.Count < value)
                {
                    List.Add(Create(List.Count));
                }
                fixedCount = Math.Min(fixedCount, value);
                owner.Repaint();
            }
        }

        /// <summary>Setting more fixed ones than Count adds to Count.</summary>
        public int Fixed
        {
            get { return fixedCount; }
            set
            {
                fixedCount = Math.Max(0, value);
                if (Count < value)
                {
                    Count = value;
                }
                owner.Repaint();
            }
        }

        /// <summary>Those after the fixed ones that stay in view and take the Frozen style.</summary>
        public int Frozen
        {
            get { return frozen; }
            set { frozen = Math.Max(0, value); owner.Repaint(); }
        }

        public T this[int index]
        {
            get { return List[index]; }
        }
    }

    /// <summary>The grid's rows. Fixed rows come first (the header); all rows share one height.</summary>
    public class RowCollection : RowColCollection<Row>
    {
        private int defaultSize = 17;

        internal RowCollection(C1FlexGrid owner)
            : base(owner, 1)
        {
        }

        internal override Row Create(int index)
        {
            return new Row(owner, index);
        }

        /// <summary>Height of every row, in pixels.</summary>
        public int DefaultSize
        {
            get { return defaultSize; }
            set { defaultSize = Math.Max(1, value); owner.Repaint(); }
        }

        public Row Add()
        {
            Count = Count + 1;
            return List[List.Count - 1];
        }

        internal void Renumber()
        {
            for (int i = 0; i < List.Count; i++)
            {
                List[i].Index = i;
            }
        }
    }

    /// <summary>The grid's columns in display order; fixed columns come first.</summary>
    public class ColumnCollection : RowColCollection<Column>, IEnumerable
    {
        internal ColumnCollection(C1FlexGrid owner)
            : base(owner, 0)
        {
        }

        internal override Column Create(int index)
        {
            return new Column(owner);
        }

        /// <summary>Index of the first column with that Name, or -1.</summary>
        public int IndexOf(string name)
        {
            if (name == null)
            {
                return -1;
            }
            return List.FindIndex(c => c.Name == name);
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    /// <summary>The cell at a point: Row and Column are -1 when the point is on no cell.</summary>
    public struct HitTestInfo
    {
        internal HitTestInfo(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }

        public int Column { get; }
    }

    /// <summary>Data of MouseEnterCell and MouseLeaveCell: the cell entered or left.</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }

        public int Col { get; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
}
