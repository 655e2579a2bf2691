namespace SoltaTec.UI
{
    partial class WLItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                removeEventHandlers();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSymbol = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblBid = new System.Windows.Forms.Label();
            this.lblAsk = new System.Windows.Forms.Label();
            this.btnSell = new System.Windows.Forms.Button();
            this.ncbLots = new System.Windows.Forms.NumericUpDown();
            this.btnBuy = new System.Windows.Forms.Button();
            this.ddlSymbols = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.ncbLots)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSymbol
            // 
            this.lblSymbol.BackColor = System.Drawing.Color.Transparent;
            this.lblSymbol.Location = new System.Drawing.Point(4, 4);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(118, 18);
            this.lblSymbol.TabIndex = 0;
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(126, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(20, 20);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "x";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblBid
            // 
            this.lblBid.BackColor = System.Drawing.Color.Transparent;
            this.lblBid.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblBid.Location = new System.Drawing.Point(4, 26);
            this.lblBid.Name = "lblBid";
            this.lblBid.Size = new System.Drawing.Size(70, 20);
            this.lblBid.TabIndex = 2;
            this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAsk
            // 
            this.lblAsk.BackColor = System.Drawing.Color.Transparent;
            this.lblAsk.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblAsk.Location = new System.Drawing.Point(76, 26);
            this.lblAsk.Name = "lblAsk";
            this.lblAsk.Size = new System.Drawing.Size(70, 20);
            this.lblAsk.TabIndex = 3;
            this.lblAsk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSell
            // 
            this.btnSell.Location = new System.Drawing.Point(4, 50);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(40, 22);
            this.btnSell.TabIndex = 4;
            this.btnSell.Text = "Sell";
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // ncbLots
            // 
            this.ncbLots.Location = new System.Drawing.Point(48, 51);
            this.ncbLots.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.ncbLots.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ncbLots.Name = "ncbLots";
            this.ncbLots.Size = new System.Drawing.Size(54, 20);
            this.ncbLots.TabIndex = 5;
            this.ncbLots.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ncbLots.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(106, 50);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(40, 22);
            this.btnBuy.TabIndex = 6;
            this.btnBuy.Text = "Buy";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // ddlSymbols
            // 
            this.ddlSymbols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSymbols.Location = new System.Drawing.Point(4, 76);
            this.ddlSymbols.Name = "ddlSymbols";
            this.ddlSymbols.Size = new System.Drawing.Size(142, 21);
            this.ddlSymbols.TabIndex = 7;
            this.ddlSymbols.SelectedIndexChanged += new System.EventHandler(this.ddlSymbols_SelectedIndexChanged);
            // 
            // WLItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblBid);
            this.Controls.Add(this.lblAsk);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.ncbLots);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.ddlSymbols);
            this.Name = "WLItem";
            this.Size = new System.Drawing.Size(150, 101);
            ((System.ComponentModel.ISupportInitialize)(this.ncbLots)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblBid;
        private System.Windows.Forms.Label lblAsk;
        private System.Windows.Forms.Button btnSell;
        private System.Windows.Forms.NumericUpDown ncbLots;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.ComboBox ddlSymbols;
    }
}
