partial class SymbolInfoForm {

    private System.ComponentModel.IContainer components = null;


    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolInfoForm));
        this.txtData1 = new System.Windows.Forms.TextBox();
        this.lblData1 = new System.Windows.Forms.Label();
        this.txtData2 = new System.Windows.Forms.TextBox();
        this.lblData2 = new System.Windows.Forms.Label();
        this.txtData3 = new System.Windows.Forms.TextBox();
        this.lblData3 = new System.Windows.Forms.Label();
        this.txtData4 = new System.Windows.Forms.TextBox();
        this.lblData4 = new System.Windows.Forms.Label();
        this.txtData5 = new System.Windows.Forms.TextBox();
        this.lblData5 = new System.Windows.Forms.Label();
        this.txtData6 = new System.Windows.Forms.TextBox();
        this.lblData6 = new System.Windows.Forms.Label();
        this.SuspendLayout();
        this.txtData1.BackColor = System.Drawing.SystemColors.Control;
        this.txtData1.Location = new System.Drawing.Point(9, 25);
        this.txtData1.Name = "txtData1";
        this.txtData1.ReadOnly = true;
        this.txtData1.Size = new System.Drawing.Size(109, 20);
        this.txtData1.TabIndex = 0;
        this.lblData1.AutoSize = true;
        this.lblData1.Location = new System.Drawing.Point(9, 9);
        this.lblData1.Name = "lblData1";
        this.lblData1.Size = new System.Drawing.Size(41, 13);
        this.lblData1.TabIndex = 1;
        this.lblData1.Text = "Symbol";
        this.txtData2.BackColor = System.Drawing.SystemColors.Control;
        this.txtData2.Location = new System.Drawing.Point(9, 64);
        this.txtData2.Name = "txtData2";
        this.txtData2.ReadOnly = true;
        this.txtData2.Size = new System.Drawing.Size(109, 20);
        this.txtData2.TabIndex = 0;
        this.lblData2.AutoSize = true;
        this.lblData2.Location = new System.Drawing.Point(9, 48);
        this.lblData2.Name = "lblData2";
        this.lblData2.Size = new System.Drawing.Size(22, 13);
        this.lblData2.TabIndex = 1;
        this.lblData2.Text = "Time";
        this.txtData3.BackColor = System.Drawing.SystemColors.Control;
        this.txtData3.Location = new System.Drawing.Point(141, 103);
        this.txtData3.Name = "txtData3";
        this.txtData3.ReadOnly = true;
        this.txtData3.Size = new System.Drawing.Size(109, 20);
        this.txtData3.TabIndex = 0;
        this.lblData3.AutoSize = true;
        this.lblData3.Location = new System.Drawing.Point(141, 87);
        this.lblData3.Name = "lblData3";
        this.lblData3.Size = new System.Drawing.Size(27, 13);
        this.lblData3.TabIndex = 1;
        this.lblData3.Text = "Ask";
        this.txtData4.BackColor = System.Drawing.SystemColors.Control;
        this.txtData4.Location = new System.Drawing.Point(141, 64);
        this.txtData4.Name = "txtData4";
        this.txtData4.ReadOnly = true;
        this.txtData4.Size = new System.Drawing.Size(109, 20);
        this.txtData4.TabIndex = 0;
        this.lblData4.AutoSize = true;
        this.lblData4.Location = new System.Drawing.Point(141, 48);
        this.lblData4.Name = "lblData4";
        this.lblData4.Size = new System.Drawing.Size(29, 13);
        this.lblData4.TabIndex = 1;
        this.lblData4.Text = "Bid";
        this.txtData5.BackColor = System.Drawing.SystemColors.Control;
        this.txtData5.Location = new System.Drawing.Point(9, 103);
        this.txtData5.Name = "txtData5";
        this.txtData5.ReadOnly = true;
        this.txtData5.Size = new System.Drawing.Size(109, 20);
        this.txtData5.TabIndex = 0;
        this.lblData5.AutoSize = true;
        this.lblData5.Location = new System.Drawing.Point(9, 87);
        this.lblData5.Name = "lblData5";
        this.lblData5.Size = new System.Drawing.Size(25, 13);
        this.lblData5.TabIndex = 1;
        this.lblData5.Text = "Type";
        this.txtData6.Location = new System.Drawing.Point(138, 25);
        this.txtData6.Name = "txtData6";
        this.txtData6.ReadOnly = true;
        this.txtData6.Size = new System.Drawing.Size(112, 20);
        this.txtData6.TabIndex = 3;
        this.lblData6.AutoSize = true;
        this.lblData6.Location = new System.Drawing.Point(138, 9);
        this.lblData6.Name = "lblData6";
        this.lblData6.Size = new System.Drawing.Size(45, 13);
        this.lblData6.TabIndex = 4;
        this.lblData6.Text = "Volume";
        this.ClientSize = new System.Drawing.Size(269, 137);
        this.Controls.Add(this.lblData6);
        this.Controls.Add(this.txtData6);
        this.Controls.Add(this.lblData4);
        this.Controls.Add(this.txtData4);
        this.Controls.Add(this.lblData5);
        this.Controls.Add(this.txtData5);
        this.Controls.Add(this.lblData3);
        this.Controls.Add(this.txtData3);
        this.Controls.Add(this.lblData2);
        this.Controls.Add(this.txtData2);
        this.Controls.Add(this.lblData1);
        this.Controls.Add(this.txtData1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "Frmss";
        this.ShowInTaskbar = false;
        this.Text = "Rate";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox txtData1;
    private System.Windows.Forms.Label lblData1;
    private System.Windows.Forms.TextBox txtData2;
    private System.Windows.Forms.Label lblData2;
    private System.Windows.Forms.TextBox txtData3;
    private System.Windows.Forms.Label lblData3;
    private System.Windows.Forms.TextBox txtData4;
    private System.Windows.Forms.Label lblData4;
    private System.Windows.Forms.TextBox txtData5;
    private System.Windows.Forms.Label lblData5;
    private System.Windows.Forms.TextBox txtData6;
    private System.Windows.Forms.Label lblData6;
}
