namespace SoltaTec.UI
{
    partial class BalanceForm
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid Balance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Balance = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.Balance)).BeginInit();
            this.SuspendLayout();
            // 
            // Balance
            // 
            this.Balance.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.Balance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Balance.Location = new System.Drawing.Point(0, 0);
            this.Balance.Name = "Balance";
            this.Balance.Rows.DefaultSize = 17;
            this.Balance.Size = new System.Drawing.Size(244, 175);
            this.Balance.TabIndex = 0;
            // 
            // BalanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 175);
            this.Controls.Add(this.Balance);
            this.Name = "BalanceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Balance";
            ((System.ComponentModel.ISupportInitialize)(this.Balance)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
