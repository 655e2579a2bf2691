namespace SoltaTec.UI
{
    partial class CommentariesForm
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
                removeEventHandlers();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLoadingData = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Commentaries = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBrowser = new System.Windows.Forms.WebBrowser();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Commentaries)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoadingData
            // 
            this.lblLoadingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoadingData.Location = new System.Drawing.Point(0, 0);
            this.lblLoadingData.Name = "lblLoadingData";
            this.lblLoadingData.Size = new System.Drawing.Size(644, 156);
            this.lblLoadingData.TabIndex = 0;
            this.lblLoadingData.Text = "label1";
            this.lblLoadingData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.Commentaries);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.TextBrowser);
            this.splitContainer1.Size = new System.Drawing.Size(644, 156);
            this.splitContainer1.SplitterDistance = 365;
            this.splitContainer1.TabIndex = 2;
            // 
            // Commentaries
            // 
            this.Commentaries.ColumnInfo = "10,1,0,0,0,85,Columns:";
            this.Commentaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Commentaries.Location = new System.Drawing.Point(0, 0);
            this.Commentaries.Name = "Commentaries";
            this.Commentaries.Rows.DefaultSize = 17;
            this.Commentaries.Size = new System.Drawing.Size(365, 156);
            this.Commentaries.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(275, 156);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please, click on report to read it...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextBrowser
            // 
            this.TextBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBrowser.Location = new System.Drawing.Point(0, 0);
            this.TextBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.TextBrowser.Name = "TextBrowser";
            this.TextBrowser.Size = new System.Drawing.Size(275, 156);
            this.TextBrowser.TabIndex = 0;
            // 
            // CommentariesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 156);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lblLoadingData);
            this.Name = "CommentariesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Commentaries";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Commentaries)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblLoadingData;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private C1.Win.C1FlexGrid.C1FlexGrid Commentaries;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.WebBrowser TextBrowser;
    }
}
