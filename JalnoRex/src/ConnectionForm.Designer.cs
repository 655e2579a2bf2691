internal sealed partial class ConnectionForm
{
    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        this.orderPanel = new OrderTicketPanel();
        this.SuspendLayout();
        // 
        // orderPanel
        // 
        this.orderPanel.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(218)), ((byte)(231)));
        this.orderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
        this.orderPanel.ForeColor = System.Drawing.Color.Black;
        this.orderPanel.Location = new System.Drawing.Point(0, 0);
        this.orderPanel.Name = "orderPanel";
        this.orderPanel.Size = new System.Drawing.Size(644, 208);
        this.orderPanel.TabIndex = 0;
        // 
        // ConnectionForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(642, 207);
        this.Controls.Add(this.orderPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ConnectionForm";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.TopMost = true;
        this.ResumeLayout(false);
    }
    #endregion
}
