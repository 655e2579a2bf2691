using System;

internal sealed partial class ConnectionForm
{
    #region events
    /// <summary>The panel's popup form is done: the panel is released and the form closes</summary>
    void OnPopupFormChanged(object sender, EventArgs e)
    {
        orderPanel.Dispose();
        this.Close();
    }
    #endregion
}
