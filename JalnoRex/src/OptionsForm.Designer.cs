using System;
using System.Windows.Forms;

public sealed partial class OptionsForm
{
    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl = new TabControl();
        this.tabPage1 = new TabPage();
        this.checkBox1 = new CheckBox();
        this.checkBox2 = new CheckBox();
        this.label3 = new Label();
        this.textBox1 = new TextBox();
        this.button4 = new Button();
        this.tabPage2 = new TabPage();
        this.checkBox3 = new CheckBox();
        this.checkBox4 = new CheckBox();
        this.tabPage3 = new TabPage();
        this.radioButton1 = new RadioButton();
        this.radioButton2 = new RadioButton();
        this.radioButton3 = new RadioButton();
        this.radioButton4 = new RadioButton();
        this.label1 = new Label();
        this.numericUpDown1 = new NumericUpDown();
        this.checkBox5 = new CheckBox();
        this.tabPage4 = new TabPage();
        this.label2 = new Label();
        this.comboBox1 = new ComboBox();
        this.label4 = new Label();
        this.numericUpDown2 = new NumericUpDown();
        this.button1 = new Button();
        this.button2 = new Button();
        this.button3 = new Button();
        this.toolTip = new ToolTip(this.components);
        this.tabControl.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.tabPage3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
        this.tabPage4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.tabPage1);
        this.tabControl.Controls.Add(this.tabPage2);
        this.tabControl.Controls.Add(this.tabPage3);
        this.tabControl.Controls.Add(this.tabPage4);
        this.tabControl.Location = new System.Drawing.Point(8, 8);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(368, 190);
        this.tabControl.TabIndex = 0;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.checkBox1);
        this.tabPage1.Controls.Add(this.checkBox2);
        this.tabPage1.Controls.Add(this.label3);
        this.tabPage1.Controls.Add(this.textBox1);
        this.tabPage1.Controls.Add(this.button4);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new Padding(3);
        this.tabPage1.Text = "General";
        // 
        // checkBox1
        // 
        this.checkBox1.AutoSize = true;
        this.checkBox1.Location = new System.Drawing.Point(12, 12);
        this.checkBox1.Name = "checkBox1";
        this.checkBox1.TabIndex = 0;
        this.checkBox1.Text = "Hide to tray when minimized";
        // 
        // checkBox2
        // 
        this.checkBox2.AutoSize = true;
        this.checkBox2.Location = new System.Drawing.Point(12, 36);
        this.checkBox2.Name = "checkBox2";
        this.checkBox2.TabIndex = 1;
        this.checkBox2.Text = "Do not write ticks to the database";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(12, 66);
        this.label3.Name = "label3";
        this.label3.TabIndex = 2;
        this.label3.Text = "Database file:";
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(12, 84);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(300, 20);
        this.textBox1.TabIndex = 3;
        this.toolTip.SetToolTip(this.textBox1, "Empty: the database beside the program");
        // 
        // button4
        // 
        this.button4.Location = new System.Drawing.Point(318, 82);
        this.button4.Name = "button4";
        this.button4.Size = new System.Drawing.Size(30, 23);
        this.button4.TabIndex = 4;
        this.button4.Text = "...";
        this.button4.Click += new EventHandler(this.OnBrowseClick);
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.checkBox3);
        this.tabPage2.Controls.Add(this.checkBox4);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new Padding(3);
        this.tabPage2.Text = "Login";
        // 
        // checkBox3
        // 
        this.checkBox3.AutoSize = true;
        this.checkBox3.Location = new System.Drawing.Point(12, 12);
        this.checkBox3.Name = "checkBox3";
        this.checkBox3.TabIndex = 0;
        this.checkBox3.Text = "Log in automatically";
        // 
        // checkBox4
        // 
        this.checkBox4.AutoSize = true;
        this.checkBox4.Location = new System.Drawing.Point(12, 36);
        this.checkBox4.Name = "checkBox4";
        this.checkBox4.TabIndex = 1;
        this.checkBox4.Text = "Start loading ticks after login";
        // 
        // tabPage3
        // 
        this.tabPage3.Controls.Add(this.radioButton1);
        this.tabPage3.Controls.Add(this.radioButton2);
        this.tabPage3.Controls.Add(this.radioButton3);
        this.tabPage3.Controls.Add(this.label1);
        this.tabPage3.Controls.Add(this.numericUpDown1);
        this.tabPage3.Controls.Add(this.radioButton4);
        this.tabPage3.Controls.Add(this.checkBox5);
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Padding = new Padding(3);
        this.tabPage3.Text = "Startup";
        // 
        // radioButton1
        // 
        this.radioButton1.AutoSize = true;
        this.radioButton1.Location = new System.Drawing.Point(12, 12);
        this.radioButton1.Name = "radioButton1";
        this.radioButton1.TabIndex = 0;
        this.radioButton1.Text = "Clear the database";
        // 
        // radioButton2
        // 
        this.radioButton2.AutoSize = true;
        this.radioButton2.Location = new System.Drawing.Point(12, 36);
        this.radioButton2.Name = "radioButton2";
        this.radioButton2.TabIndex = 1;
        this.radioButton2.Text = "Remove all rates";
        // 
        // radioButton3
        // 
        this.radioButton3.AutoSize = true;
        this.radioButton3.Location = new System.Drawing.Point(12, 60);
        this.radioButton3.Name = "radioButton3";
        this.radioButton3.TabIndex = 2;
        this.radioButton3.Text = "Remove rates older than";
        // 
        // numericUpDown1
        // 
        this.numericUpDown1.Location = new System.Drawing.Point(180, 59);
        this.numericUpDown1.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
        this.numericUpDown1.Name = "numericUpDown1";
        this.numericUpDown1.Size = new System.Drawing.Size(60, 20);
        this.numericUpDown1.TabIndex = 3;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(246, 62);
        this.label1.Name = "label1";
        this.label1.TabIndex = 4;
        this.label1.Text = "days";
        // 
        // radioButton4
        // 
        this.radioButton4.AutoSize = true;
        this.radioButton4.Location = new System.Drawing.Point(12, 84);
        this.radioButton4.Name = "radioButton4";
        this.radioButton4.TabIndex = 5;
        this.radioButton4.Text = "Keep all rates";
        // 
        // checkBox5
        // 
        this.checkBox5.AutoSize = true;
        this.checkBox5.Location = new System.Drawing.Point(12, 116);
        this.checkBox5.Name = "checkBox5";
        this.checkBox5.TabIndex = 6;
        this.checkBox5.Text = "Compact the database";
        // 
        // tabPage4
        // 
        this.tabPage4.Controls.Add(this.label2);
        this.tabPage4.Controls.Add(this.comboBox1);
        this.tabPage4.Controls.Add(this.label4);
        this.tabPage4.Controls.Add(this.numericUpDown2);
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.Padding = new Padding(3);
        this.tabPage4.Text = "Connection";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 15);
        this.label2.Name = "label2";
        this.label2.TabIndex = 0;
        this.label2.Text = "Price server IP:";
        // 
        // comboBox1
        // 
        this.comboBox1.Items.AddRange(new object[] { "127.0.0.1", "0.0.0.0" });
        this.comboBox1.Location = new System.Drawing.Point(110, 12);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Size = new System.Drawing.Size(130, 21);
        this.comboBox1.TabIndex = 1;
        this.toolTip.SetToolTip(this.comboBox1, "Used from the next start");
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(12, 43);
        this.label4.Name = "label4";
        this.label4.TabIndex = 2;
        this.label4.Text = "Price server port:";
        // 
        // numericUpDown2
        // 
        this.numericUpDown2.Location = new System.Drawing.Point(110, 40);
        this.numericUpDown2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
        this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.numericUpDown2.Name = "numericUpDown2";
        this.numericUpDown2.Size = new System.Drawing.Size(80, 20);
        this.numericUpDown2.TabIndex = 3;
        this.numericUpDown2.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.toolTip.SetToolTip(this.numericUpDown2, "Used from the next start");
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(139, 206);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 1;
        this.button1.Text = "OK";
        this.button1.Click += new EventHandler(this.OnOkClick);
        // 
        // button2
        // 
        this.button2.DialogResult = DialogResult.Cancel;
        this.button2.Location = new System.Drawing.Point(220, 206);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(75, 23);
        this.button2.TabIndex = 2;
        this.button2.Text = "Cancel";
        // 
        // button3
        // 
        this.button3.Location = new System.Drawing.Point(301, 206);
        this.button3.Name = "button3";
        this.button3.Size = new System.Drawing.Size(75, 23);
        this.button3.TabIndex = 3;
        this.button3.Text = "Apply";
        this.button3.Click += new EventHandler(this.OnApplyClick);
        // 
        // OptionsForm
        // 
        this.AcceptButton = this.button1;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.button2;
        this.ClientSize = new System.Drawing.Size(384, 237);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button3);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OptionsForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Settings";
        this.tabControl.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        this.tabPage3.ResumeLayout(false);
        this.tabPage3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
        this.tabPage4.ResumeLayout(false);
        this.tabPage4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
