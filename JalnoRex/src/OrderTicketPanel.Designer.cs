using System.Drawing;
using System.Windows.Forms;

internal sealed partial class OrderTicketPanel
{
    #region Component Designer generated code
    private void InitializeComponent()
    {
        this.panel1 = new Panel();
        this.lbl_SourceSymbol = new Label();
        this.cmb_Period2 = new ComboBox();
        this.lbl_Period4 = new Label();
        this.cmb_Period4 = new ComboBox();
        this.lbl_Period2 = new Label();
        this.lbl_CreatedBy = new Label();
        this.cmb_SourceSymbol = new ComboBox();
        this.panel2 = new Panel();
        this.pib_GreenUpper = new PictureBox();
        this.pib_GreenLower = new PictureBox();
        this.lbl_Row1Col1 = new Label();
        this.cmb_Row1Col1 = new ComboBox();
        this.lbl_Row1Col2 = new Label();
        this.num_High2 = new NumericUpDown();
        this.lbl_Row1Col3 = new Label();
        this.cmb_Row1Col3 = new ComboBox();
        this.lbl_Row1Col4 = new Label();
        this.num_Row1Col4 = new NumericUpDown();
        this.lbl_Row1Col5 = new Label();
        this.num_Row1Col5 = new NumericUpDown();
        this.lbl_Row1Col6 = new Label();
        this.num_Row1Col6 = new NumericUpDown();
        this.lbl_Row2Col1 = new Label();
        this.cmb_Row2Col1 = new ComboBox();
        this.lbl_Row2Col2 = new Label();
        this.num_Low2 = new NumericUpDown();
        this.lbl_Row2Col3 = new Label();
        this.cmb_Row2Col3 = new ComboBox();
        this.lbl_Low2StartTime = new Label();
        this.num_Row2Col4 = new NumericUpDown();
        this.lbl_High2StartTime = new Label();
        this.num_Row2Col5 = new NumericUpDown();
        this.lbl_Low16 = new Label();
        this.num_Low4 = new NumericUpDown();
        this.lbl_Period2Low = new Label();
        this.cmb_Row3Col1 = new ComboBox();
        this.lbl_High2 = new Label();
        this.num_Period4Low = new NumericUpDown();
        this.lbl_Low4 = new Label();
        this.cmb_Row3Col3 = new ComboBox();
        this.lbl_High4 = new Label();
        this.num_Row3Col4 = new NumericUpDown();
        this.lbl_High16 = new Label();
        this.num_Row3Col5 = new NumericUpDown();
        this.panel3 = new Panel();
        this.btn_GreenUpper = new Button();
        this.btn_GreenLower = new Button();
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panel3.SuspendLayout();
        this.SuspendLayout();
        // 
        // panel1: the header; OnPaint places its controls
        // 
        this.panel1.BackColor = Color.SteelBlue;
        this.panel1.ForeColor = Color.White;
        this.panel1.Controls.AddRange(new Control[] {
            this.lbl_SourceSymbol, this.cmb_Period2, this.lbl_Period4, this.cmb_Period4,
            this.lbl_Period2, this.lbl_CreatedBy, this.cmb_SourceSymbol});
        this.panel1.Location = new Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(644, 32);
        this.panel1.TabIndex = 0;
        this.lbl_SourceSymbol.Size = new Size(76, 18);
        this.lbl_SourceSymbol.Text = "Currency Pair";
        this.cmb_Period2.Size = new Size(100, 21);
        this.lbl_Period4.Size = new Size(62, 18);
        this.lbl_Period4.Text = "Order Type";
        // The order type selects the layout mode 0 to 3 of OnPaint.
        this.cmb_Period4.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmb_Period4.Items.AddRange(new object[] { "Single", "One Cancels Other", "If Then", "If Then OCO" });
        this.cmb_Period4.Size = new Size(135, 21);
        this.lbl_Period2.Size = new Size(79, 18);
        this.lbl_Period2.Text = "Associated";
        this.lbl_CreatedBy.Size = new Size(46, 18);
        this.lbl_CreatedBy.Text = "Expiry";
        this.cmb_SourceSymbol.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmb_SourceSymbol.Items.AddRange(new object[] { "EOD", "GTC" });
        this.cmb_SourceSymbol.Size = new Size(60, 21);
        // 
        // panel2: three rows of label/input pairs; OnPaint places and shows them
        // 
        this.panel2.BackColor = Color.LightGray;
        this.panel2.Location = new Point(0, 32);
        this.panel2.Name = "panel2";
        this.panel2.Size = new Size(644, 144);
        this.panel2.TabIndex = 1;
        this.pib_GreenUpper.Size = new Size(45, 43);
        this.pib_GreenUpper.TabStop = false;
        this.pib_GreenLower.Size = new Size(45, 59);
        this.pib_GreenLower.TabStop = false;
        this.panel2.Controls.Add(this.pib_GreenUpper);
        this.panel2.Controls.Add(this.pib_GreenLower);
        Label[] labels =
        {
            lbl_Row1Col1, lbl_Row1Col2, lbl_Row1Col3, lbl_Row1Col4, lbl_Row1Col5, lbl_Row1Col6,
            lbl_Row2Col1, lbl_Row2Col2, lbl_Row2Col3, lbl_Low2StartTime, lbl_High2StartTime, lbl_Low16,
            lbl_Period2Low, lbl_High2, lbl_Low4, lbl_High4, lbl_High16
        };
        string[] texts = { "Buy/Sell", "Lots", "Order Basis", "Order Rate", "Pips", "Profit/Loss" };
        for (int i = 0; i < labels.Length; i++)
        {
            labels[i].Size = new Size(100, 18);
            labels[i].Text = texts[i % texts.Length];
            this.panel2.Controls.Add(labels[i]);
        }
        ComboBox[] combos = { cmb_Row1Col1, cmb_Row1Col3, cmb_Row2Col1, cmb_Row2Col3, cmb_Row3Col1, cmb_Row3Col3 };
        for (int i = 0; i < combos.Length; i++)
        {
            combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
            combos[i].Items.AddRange(i % 2 == 0 ? new object[] { "Buy", "Sell" } : new object[] { "Limit", "Stop" });
            combos[i].Size = new Size(100, 21);
            this.panel2.Controls.Add(combos[i]);
        }
        NumericUpDown[] numbers =
        {
            num_High2, num_Row1Col4, num_Row1Col5, num_Row1Col6, num_Low2, num_Row2Col4, num_Row2Col5,
            num_Low4, num_Period4Low, num_Row3Col4, num_Row3Col5
        };
        foreach (NumericUpDown number in numbers)
        {
            number.Maximum = decimal.MaxValue;
            number.Minimum = decimal.MinValue;
            number.Size = new Size(100, 20);
            this.panel2.Controls.Add(number);
        }
        // 
        // panel3: the footer with the two green buttons
        // 
        this.panel3.BackColor = Color.SteelBlue;
        this.panel3.ForeColor = Color.White;
        this.panel3.Controls.Add(this.btn_GreenUpper);
        this.panel3.Controls.Add(this.btn_GreenLower);
        this.panel3.Location = new Point(0, 176);
        this.panel3.Name = "panel3";
        this.panel3.Size = new Size(644, 32);
        this.panel3.TabIndex = 2;
        this.btn_GreenUpper.FlatStyle = FlatStyle.Popup;
        this.btn_GreenUpper.Location = new Point(476, 5);
        this.btn_GreenUpper.Name = "btn_GreenUpper";
        this.btn_GreenUpper.Size = new Size(75, 23);
        this.btn_GreenUpper.Text = "Place";
        this.btn_GreenLower.FlatStyle = FlatStyle.Popup;
        this.btn_GreenLower.Location = new Point(557, 5);
        this.btn_GreenLower.Name = "btn_GreenLower";
        this.btn_GreenLower.Size = new Size(75, 23);
        this.btn_GreenLower.Text = "Close";
        // 
        // OrderTicketPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel1);
        this.Name = "OrderTicketPanel";
        this.Size = new Size(644, 208);
        this.panel1.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
