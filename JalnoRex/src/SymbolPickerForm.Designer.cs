partial class SymbolPickerForm
{

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
        this.labelCmbxSbl = new System.Windows.Forms.Label();
        this.groupBox = new System.Windows.Forms.GroupBox();
        this.cmbxSbl = new System.Windows.Forms.ComboBox();
        this.chbxSin = new System.Windows.Forms.CheckBox();
        this.btnCnl = new System.Windows.Forms.Button();
        this.btnApp = new System.Windows.Forms.Button();
        this.groupBox.SuspendLayout();
        this.SuspendLayout();
        
        this.labelCmbxSbl.AutoSize = true;
        this.labelCmbxSbl.Location = new System.Drawing.Point(6, 18);
        this.labelCmbxSbl.Name = "labelCmbxSbl";
        this.labelCmbxSbl.Size = new System.Drawing.Size(44, 13);
        this.labelCmbxSbl.TabIndex = 8;
        this.labelCmbxSbl.Text = "Symbol:";
        
        this.groupBox.Controls.Add(this.cmbxSbl);
        this.groupBox.Controls.Add(this.chbxSin);
        this.groupBox.Controls.Add(this.labelCmbxSbl);
        this.groupBox.Location = new System.Drawing.Point(6, 0);
        this.groupBox.Name = "groupBox";
        this.groupBox.Size = new System.Drawing.Size(279, 46);
        this.groupBox.TabIndex = 0;
        this.groupBox.TabStop = false;
        
        this.cmbxSbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbxSbl.FormattingEnabled = true;
        this.cmbxSbl.Location = new System.Drawing.Point(56, 15);
        this.cmbxSbl.Name = "cmbxSbl";
        this.cmbxSbl.Size = new System.Drawing.Size(134, 21);
        this.cmbxSbl.TabIndex = 9;
        
        this.chbxSin.AutoSize = true;
        this.chbxSin.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chbxSin.Checked = true;
        this.chbxSin.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chbxSin.Location = new System.Drawing.Point(198, 18);
        this.chbxSin.Name = "chbxSin";
        this.chbxSin.Size = new System.Drawing.Size(74, 17);
        this.chbxSin.TabIndex = 2;
        this.chbxSin.Text = "Standard";
        this.chbxSin.UseVisualStyleBackColor = true;

        this.btnCnl.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCnl.Location = new System.Drawing.Point(205, 52);
        this.btnCnl.Name = "btnCnl";
        this.btnCnl.Size = new System.Drawing.Size(75, 23);
        this.btnCnl.TabIndex = 7;
        this.btnCnl.Text = "Cancel";
        this.btnCnl.UseVisualStyleBackColor = true;
        this.btnCnl.Click += new System.EventHandler(this.btnCnl_Click);

        this.btnApp.Location = new System.Drawing.Point(124, 52);
        this.btnApp.Name = "btnApp";
        this.btnApp.Size = new System.Drawing.Size(75, 23);
        this.btnApp.TabIndex = 6;
        this.btnApp.Text = "Apply";
        this.btnApp.UseVisualStyleBackColor = true;
        this.btnApp.Click += new System.EventHandler(this.btnApp_Click);

        this.AcceptButton = this.btnApp;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCnl;
        this.ClientSize = new System.Drawing.Size(292, 82);
        this.Controls.Add(this.btnApp);
        this.Controls.Add(this.btnCnl);
        this.Controls.Add(this.groupBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Frss";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Symbol";
        this.groupBox.ResumeLayout(false);
        this.groupBox.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label labelCmbxSbl;
    private System.Windows.Forms.GroupBox groupBox;
    private System.Windows.Forms.Button btnCnl;
    private System.Windows.Forms.Button btnApp;
    private System.Windows.Forms.CheckBox chbxSin;
    private System.Windows.Forms.ComboBox cmbxSbl;
}
