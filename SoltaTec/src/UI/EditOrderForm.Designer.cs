namespace SoltaTec.UI
{
    internal partial class EditOrderForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal EditOrderControl editOrderControl1;
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.editOrderControl1 = new EditOrderControl();
            this.SuspendLayout();
            // 
            // editOrderControl1
            // 
            this.editOrderControl1.BackColor = System.Drawing.Color.FromArgb(((byte)(207)), ((byte)(218)), ((byte)(231)));
            this.editOrderControl1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.editOrderControl1.ForeColor = System.Drawing.Color.Black;
            this.editOrderControl1.Location = new System.Drawing.Point(0, 0);
            this.editOrderControl1.Name = "editOrderControl1";
            this.editOrderControl1.Size = new System.Drawing.Size(644, 208);
            this.editOrderControl1.TabIndex = 0;
            // 
            // EditOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 207);
            this.Controls.Add(this.editOrderControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditOrderForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EditOrderForm";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
