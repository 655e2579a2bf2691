using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class OrderTicketPanel
{
    #region initialization
    internal void Initialize(string executingAssemblyPath, bool isPoint, SoltaTec.Broker broker)
    {
        _executingAssemblyPath = executingAssemblyPath;
        _isPointMode = isPoint;
        _broker = broker;
    }

    /// <summary>Sets the callback raised when the panel's popup form changes</summary>
    internal void Initialize(EventHandler popupFormChanged)
    {
        _popupFormChanged = popupFormChanged;
    }

    /// <summary>The initial state: the first layout mode and both green buttons up</summary>
    private void OnPainted(object sender, PaintEventArgs e)
    {
        cmb_Period4.SelectedIndex = 0;
        cmb_SourceSymbol.SelectedIndex = 0;
        GreenUp(btn_GreenUpper, EventArgs.Empty);
        GreenUp(btn_GreenLower, EventArgs.Empty);
    }
    #endregion

    #region layout
    private static Point OffsetPoint(Point origin, int dx, int dy)
    {
        return new Point(origin.X + dx, origin.Y + dy);
    }

    /// <summary>Shows a green button pressed (mouse down or over it)</summary>
    private static void GreenDown(object sender, EventArgs e)
    {
        ((Button)sender).BackColor = Color.DarkGreen;
    }

    /// <summary>Shows a green button up (mouse up or gone)</summary>
    private static void GreenUp(object sender, EventArgs e)
    {
        ((Button)sender).BackColor = Color.SeaGreen;
    }
    #endregion
}
