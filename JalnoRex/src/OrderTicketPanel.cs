/*
 * User control that lays out an order ticket: a header row of period and symbol selectors, up to
 * three rows of label/input pairs, and two picture-box markers. OnPaint rebuilds the layout from
 * the selected index of cmb_Period4 and the _multipleConnection flag, which sets five or six
 * columns per row. PlaceRow puts each pair on a 106-pixel column grid, with each input 18 pixels
 * below its label, and hides the pairs beyond the column count. The constructor builds the
 * controls, calls OnPainted with null arguments, and hooks both green buttons to the static
 * GreenDown and GreenUp handlers.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AddInFramework.FOREX;

internal sealed partial class OrderTicketPanel : System.Windows.Forms.UserControl, IDisposable
{
    #region vars
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lbl_Period2;
    private System.Windows.Forms.Label lbl_CreatedBy;
    private System.Windows.Forms.ComboBox cmb_Period2;
    private System.Windows.Forms.Label lbl_SourceSymbol;
    private System.Windows.Forms.ComboBox cmb_SourceSymbol;
    private System.Windows.Forms.Label lbl_Period4;
    private System.Windows.Forms.ComboBox cmb_Period4;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label lbl_High16;
    private System.Windows.Forms.Label lbl_High4;
    private System.Windows.Forms.Label lbl_Low4;
    private System.Windows.Forms.Label lbl_High2;
    private System.Windows.Forms.Label lbl_Period2Low;
    private System.Windows.Forms.NumericUpDown num_Period4Low;
    private System.Windows.Forms.NumericUpDown num_Low2;
    private System.Windows.Forms.NumericUpDown num_High2;
    private System.Windows.Forms.NumericUpDown num_Low4;
    private System.Windows.Forms.Label lbl_Low16;
    private System.Windows.Forms.Label lbl_High2StartTime;
    private System.Windows.Forms.Label lbl_Low2StartTime;
    private System.Windows.Forms.Label lbl_Row2Col3;
    private System.Windows.Forms.Label lbl_Row2Col2;
    private System.Windows.Forms.Label lbl_Row2Col1;
    private System.Windows.Forms.NumericUpDown num_Row1Col6;
    private System.Windows.Forms.Label lbl_Row1Col6;
    private System.Windows.Forms.Label lbl_Row1Col5;
    private System.Windows.Forms.NumericUpDown num_Row2Col5;
    private System.Windows.Forms.NumericUpDown num_Row3Col5;
    private System.Windows.Forms.NumericUpDown num_Row1Col5;
    private System.Windows.Forms.NumericUpDown num_Row3Col4;
    private System.Windows.Forms.NumericUpDown num_Row1Col4;
    private System.Windows.Forms.NumericUpDown num_Row2Col4;
    private System.Windows.Forms.Label lbl_Row1Col4;
    private System.Windows.Forms.ComboBox cmb_Row3Col3;
    private System.Windows.Forms.ComboBox cmb_Row2Col3;
    private System.Windows.Forms.ComboBox cmb_Row1Col3;
    private System.Windows.Forms.Label lbl_Row1Col3;
    private System.Windows.Forms.Label lbl_Row1Col2;
    private System.Windows.Forms.ComboBox cmb_Row3Col1;
    private System.Windows.Forms.ComboBox cmb_Row2Col1;
    private System.Windows.Forms.ComboBox cmb_Row1Col1;
    private System.Windows.Forms.Label lbl_Row1Col1;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button btn_GreenUpper;
    private System.Windows.Forms.Button btn_GreenLower;
    private System.Windows.Forms.PictureBox pib_GreenUpper;
    private System.Windows.Forms.PictureBox pib_GreenLower;
    #endregion

    private readonly Assembly _execAssembly = Assembly.GetExecutingAssembly();

    private string _executingAssemblyPath;

    private readonly bool[] _showRates = new[] { true, false, false };

    private bool _isPointMode;

    private bool _multipleConnection;

    private SoltaTec.Broker _broker;

    private EventHandler _popupFormChanged;

    private decimal _newAutoSyncTime;

    private IForexInstrument _instrument;

    private int _refreshTime;

    public int positiveOffset = 30;

    public int negativeOffset = -30;

    #region initialization
    public OrderTicketPanel()
    {
        InitializeComponent();

        // Passes null for both sender and event args, so OnPainted runs here without a real paint
        // event.
        this.OnPainted(null, null);

        // Add the handlers to the mouse events.
        btn_GreenLower.MouseDown += new MouseEventHandler(OrderTicketPanel.GreenDown);
        // MouseDown and MouseEnter both go to GreenDown, and MouseUp and MouseLeave both go to
        // GreenUp, so hovering and pressing share one look. The handlers are static and get the
        // button only as the sender.
        btn_GreenLower.MouseUp += new MouseEventHandler(OrderTicketPanel.GreenUp);
        btn_GreenLower.MouseEnter += new EventHandler(OrderTicketPanel.GreenDown);
        btn_GreenLower.MouseLeave += new EventHandler(OrderTicketPanel.GreenUp);

        // The upper button gets the same four handler pairings as the lower one.
        btn_GreenUpper.MouseDown += new MouseEventHandler(OrderTicketPanel.GreenDown);
        btn_GreenUpper.MouseUp += new MouseEventHandler(OrderTicketPanel.GreenUp);
        btn_GreenUpper.MouseEnter += new EventHandler(OrderTicketPanel.GreenDown);
        btn_GreenUpper.MouseLeave += new EventHandler(OrderTicketPanel.GreenUp);
    }

    /// <summary>Overridden 'Dispose'</summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }
    #endregion

    #region layout
    /// <summary>Places the header controls and the rows of inputs for the selected period mode</summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        // The header is placed from origin (0,0); origin is reassigned per mode below before the
        // rows are placed.
        Point origin = new Point(0, 0);
        // Header labels get a vertical offset of 8 and combo boxes 5, which lines up their text.
        lbl_SourceSymbol.Location = OffsetPoint(origin, 4, 8);
        cmb_Period2.Location = OffsetPoint(origin, 86, 5);
        lbl_Period4.Location = OffsetPoint(origin, 192, 8);
        cmb_Period4.Location = OffsetPoint(origin, 258, 5);
        lbl_Period2.Location = OffsetPoint(origin, 398, 8);
        lbl_CreatedBy.Location = OffsetPoint(origin, 524, 8);
        cmb_SourceSymbol.Location = OffsetPoint(origin, 576, 5);
        // Both markers are hidden first, so a mode change clears markers from the previous layout.
        // Only mode 3, and mode 2 with a single connection, show them again.
        pib_GreenUpper.Visible = pib_GreenLower.Visible = false;

        // Each array alternates a label and its input, in the order PlaceRow expects. The first
        // two rows have six pairs and the third has five.
        Control[] firstRow =
        {
            lbl_Row1Col1, cmb_Row1Col1, lbl_Row1Col2, num_High2, lbl_Row1Col3, cmb_Row1Col3,
            lbl_Row1Col4, num_Row1Col4, lbl_Row1Col5, num_Row1Col5, lbl_Row1Col6, num_Row1Col6
        };
        Control[] secondRow =
        {
            lbl_Row2Col1, cmb_Row2Col1, lbl_Row2Col2, num_Low2, lbl_Row2Col3, cmb_Row2Col3,
            lbl_Low2StartTime, num_Row2Col4, lbl_High2StartTime, num_Row2Col5, lbl_Low16, num_Low4
        };
        Control[] thirdRow =
        {
            lbl_Period2Low, cmb_Row3Col1, lbl_High2, num_Period4Low, lbl_Low4, cmb_Row3Col3,
            lbl_High4, num_Row3Col4, lbl_High16, num_Row3Col5
        };
        // Example: with a single connection, columns is 5, so the sixth pair in the first row
        // (lbl_Row1Col6, num_Row1Col6) is hidden.
        int columns = _multipleConnection ? 6 : 5;

        // There is no default case: for any other index (such as -1 with nothing selected), the
        // rows keep their previous visibility and positions, and only the header placement and
        // marker hiding apply.
        switch (cmb_Period4.SelectedIndex)
        {
            case 0:
                // Mode 0 shows only the first row; a column count of 0 hides every pair in the
                // second and third rows.
                origin = !_multipleConnection ? new Point(60, 40) : new Point(6, 40);
                PlaceRow(firstRow, origin, columns);
                PlaceRow(secondRow, origin, 0);
                PlaceRow(thirdRow, origin, 0);
                break;
            case 1:
            case 2:
                // Modes 1 and 2 show two rows, the second 46 pixels below the first.
                if (!_multipleConnection)
                {
                    if (cmb_Period4.SelectedIndex == 1)
                        origin = new Point(60, 20);
                    else
                    {
                        // Mode 2 with a single connection starts further left, at (30,20), which
                        // leaves room for the upper marker.
                        origin = new Point(30, 20);
                        pib_GreenUpper.Visible = true;
                        pib_GreenUpper.Location = OffsetPoint(origin, 10, 40);
                    }
                }
                else
                    origin = new Point(6, 20);
                PlaceRow(firstRow, origin, columns);
                // Example: single connection in mode 2 goes from (30,20) to (30,66), then the next
                // line shifts it to (90,66) for the second row.
                origin.Offset(0, 46);
                if (cmb_Period4.SelectedIndex == 2)
                    origin.Offset(60, 0);
                PlaceRow(secondRow, origin, columns);
                // The third row is only hidden here; a column count of 0 never sets its location.
                PlaceRow(thirdRow, origin, 0);
                break;
            case 3:
                // Mode 3 uses five columns whatever _multipleConnection is, and shows both
                // markers.
                origin = new Point(30, 2);
                pib_GreenUpper.Visible = true;
                pib_GreenUpper.Location = OffsetPoint(origin, 10, 40);
                pib_GreenLower.Visible = true;
                pib_GreenLower.Location = OffsetPoint(origin, 10, 70);
                PlaceRow(firstRow, origin, 5);
                // Row origins for mode 3 are (30,2), (90,48) and (90,94): the second row is
                // indented 60 pixels and each row sits 46 pixels lower.
                origin.Offset(60, 46);
                PlaceRow(secondRow, origin, 5);
                origin.Offset(0, 46);
                PlaceRow(thirdRow, origin, 5);
                break;
        }
        // The base call comes after the layout, so Paint subscribers run with the controls already
        // positioned.
        base.OnPaint(e);
    }

    /// <summary>Shows the first columns of a row of label/input pairs and hides the rest</summary>
    private void PlaceRow(Control[] row, Point origin, int columns)
    {
        // Steps through pairs: index column*2 is the label and column*2+1 its input, so the array
        // length must be even. The ten-element third row gives columns 0 to 4.
        for (int column = 0; column * 2 < row.Length; column++)
        {
            Control label = row[column * 2];
            Control input = row[column * 2 + 1];
            // A column count of 0 hides the whole row; a count at or above the number of pairs
            // shows all of them.
            bool visible = column < columns;
            label.Visible = visible;
            input.Visible = visible;
            // Hidden controls keep their last location, since only visible pairs are moved.
            if (visible)
            {
                // Example: column 3 gets an x offset of 318 from the origin; the label uses a y
                // offset of 0 and the input 18.
                label.Location = OffsetPoint(origin, column * 106, 0);
                input.Location = OffsetPoint(origin, column * 106, 18);
            }
        }
    }
    #endregion
}
