namespace SoltaTec.UI
{
    partial class TransactionsForm
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid Transactions;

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
            this.Transactions = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.Transactions)).BeginInit();
            this.SuspendLayout();
            // 
            // Transactions
            // 
            this.Transactions.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.Transactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Transactions.Location = new System.Drawing.Point(0, 0);
            this.Transactions.Name = "Transactions";
            this.Transactions.Rows.DefaultSize = 17;
            this.Transactions.Size = new System.Drawing.Size(304, 273);
            this.Transactions.TabIndex = 2;
            // 
            // TransactionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 273);
            this.Controls.Add(this.Transactions);
            this.Name = "TransactionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "TransactionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.Transactions)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
