/*
 * Lets a user place a new forex order or modify an existing one, with up to three legs shown as a
 * main row and rows _1 and _2, plus an ASSP mode tied to an open position. Init works out what is
 * being edited and fills the fields through UploadOrder, NewASSPOrder or the currency-pair
 * handler. Only after that does it attach the change handlers, so the setup itself does not
 * cascade. Within a row the rate, pips and profit/loss fields recompute one another, price ticks
 * re-anchor rows through UpdateRate, and OnPaint lays the rows out for the chosen order type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SoltaTec.UI
{
	/// <summary>
	/// Re-implements IDisposable explicitly, so a call made through the interface lands in
	/// IDisposable.Dispose below, which forwards to the inherited Dispose and from there to
	/// Dispose(bool).
	/// </summary>
	internal class EditOrderControl : UserControl, IDisposable
	{
		#region Controls Declaration
		/// <summary>
		/// Controls without a suffix form the main row, and those ending in _1 and _2 form the
		/// second and third rows. panel1, panel2 and panel3 hold the header, the rows and the
		/// buttons.
		/// </summary>
		private Label lblExpires;
		private ComboBox ddlCurrencyPair;
		private Label lblCurrencyPair;
		private ComboBox ddlExpires;
		private Label lblOrderType;
		private ComboBox ddlOrderType;
		private Panel panel2;
		private Label lblPips_2;
		private Label lblOrderRate_2;
		private Label lblOrderBasis_2;
		private Label lblLots_2;
		private Label lblBuySell_2;
		private NumericUpDown ncbLots_2;
		private NumericUpDown ncbLots_1;
		private NumericUpDown ncbLots;
		private NumericUpDown ncbDollars_1;
		private Label lblDollars_1;
		private Label lblPips_1;
		private Label lblOrderRate_1;
		private Label lblOrderBasis_1;
		private Label lblLots_1;
		private Label lblBuySell_1;
		private NumericUpDown ncbDollars;
		private Label lblDollars;
		private Label lblPips;
		private NumericUpDown ncbPips_1;
		private NumericUpDown ncbPips_2;
		private NumericUpDown ncbPips;
		private NumericUpDown ncbOrderRate_2;
		private NumericUpDown ncbOrderRate;
		private NumericUpDown ncbOrderRate_1;
		private Label lblOrderRate;
		private ComboBox ddlOrderBasis_2;
		private ComboBox ddlOrderBasis_1;
		private ComboBox ddlOrderBasis;
		private Label lblOrderBasis;
		private Label lblLots;
		private ComboBox ddlBuySell_2;
		private ComboBox ddlBuySell_1;
		private ComboBox ddlBuySell;
		private Label lblBuySell;
		private IContainer components;
		private Panel panel3;
		private Button btnClose;
		private Button btnAction;
		private PictureBox picIF1;
		private PictureBox picIF2;
		#endregion

		#region Private Members
		/// <summary>
		/// Source of the embedded theme images that ChangeTheme loads.
		/// </summary>
		private readonly System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
		private Broker _broker;
		/// <summary>
		/// Holds an order id when _isReference is true and a symbol otherwise. Init replaces a
		/// symbol with the id of a matching ASSP order, and ModifyOrder sends whatever value it
		/// holds at that point.
		/// </summary>
		private string _orderReference;
		private bool _isReference;
		/// <summary>
		/// Set by Init for a symbol reference, or by UploadOrder when any loaded leg carries the
		/// ASSP flag. When set, rows are measured from _avPrice, the P/L fields appear, price ticks
		/// are ignored and the broker's ASSP methods are called.
		/// </summary>
		private bool _assp;
		/// <summary>
		/// One flag per row (main, 1, 2) telling UpdateRate which field to hold on a tick. True
		/// holds the rate and recomputes pips; false holds pips and moves the rate. Typing in a
		/// rate or pips field sets its row's flag.
		/// </summary>
		private readonly bool[] ChangePips = new bool[] { true, false, false };
		/// <summary>
		/// Average price of the open position found for the symbol, and the base for ASSP pips and
		/// P/L. It stays 0 until a position is found.
		/// </summary>
		private decimal _avPrice;
		/// <summary>
		/// Supplies the prices, Point, LotSize and decimal places behind every calculation. The
		/// currency handler, NewASSPOrder or UploadOrder sets it, and it is null until one of them
		/// runs.
		/// </summary>
		private Common.Instrument currentInstrument;
		/// <summary>
		/// Nesting counter for default resets; price ticks are ignored while it is above zero.
		/// </summary>
		private int stopRate;
		#endregion

		#region Public Members
		/// <summary>
		/// Raised with null EventArgs by the Close button and after a successful place or modify.
		/// </summary>
		public event EventHandler OnClose;
		/// <summary>
		/// Default pip offsets used by the reset handlers, NewASSPOrder and UploadOrder; a Buy side
		/// flips their sign.
		/// </summary>
		public int DefaultLimit = 30;
		public int DefaultStop = -30;
		private Panel panel1;
		private Label lblASSP;
		#endregion

		#region Constructor and Destructor
		/// <summary>
		/// Builds the controls, applies the theme and wires the footer buttons; order data arrives
		/// later through Init.
		/// </summary>
		public EditOrderControl()
		{
			InitializeComponent();

			SyvaZa.ThemeManager.ThemeChanged += new EventHandler(ChangeTheme);
			// Called once directly so the first display already uses the current theme.
			ChangeTheme(null, null);

			// Both footer buttons share the same static hover and press handlers.
			btnAction.MouseDown += new MouseEventHandler(button_MouseDown);
			btnAction.MouseUp += new MouseEventHandler(button_MouseUp);
			btnAction.MouseEnter += new EventHandler(button_MouseEnter);
			btnAction.MouseLeave += new EventHandler(button_MouseLeave);
			btnClose.MouseDown += new MouseEventHandler(button_MouseDown);
			btnClose.MouseUp += new MouseEventHandler(button_MouseUp);
			btnClose.MouseEnter += new EventHandler(button_MouseEnter);
			btnClose.MouseLeave += new EventHandler(button_MouseLeave);
		}

		/// <summary>
		/// Detaches the event handlers, so the price source and the theme stop calling into this
		/// control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaching happens before base.Dispose disposes the child controls whose events
				// are being removed.
				removeEventHandlers();
				SyvaZa.ThemeManager.ThemeChanged -= new EventHandler(ChangeTheme);
			}
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The explicit interface form disposes the control as a whole.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose();
		}

		/// <summary>
		/// These four handlers restyle whichever Button raised the event. They are attached only to
		/// btnAction and btnClose, so the cast to Button holds.
		/// </summary>
		private static void button_MouseLeave(object sender, EventArgs e)
		{
			SyvaZa.ThemeManager.Button((Button) sender, ButtonState.Inactive);
		}

		private static void button_MouseEnter(object sender, EventArgs e)
		{
			SyvaZa.ThemeManager.Button((Button) sender, ButtonState.Checked);
		}

		private static void button_MouseUp(object sender, MouseEventArgs e)
		{
			SyvaZa.ThemeManager.Button((Button) sender, ButtonState.Checked);
		}

		private static void button_MouseDown(object sender, MouseEventArgs e)
		{
			SyvaZa.ThemeManager.Button((Button) sender, ButtonState.Pushed);
		}

		/// <summary>
		/// Styles the control, the header, body and footer panels, both buttons and the ASSP label,
		/// then replaces the bitmaps in picIF1 and picIF2.
		/// </summary>
		private void ChangeTheme(object sender, EventArgs e)
		{
			SyvaZa.ThemeManager.Form(this);

			SyvaZa.ThemeManager.Header(panel1);
			SyvaZa.ThemeManager.Form(panel2);
			SyvaZa.ThemeManager.Footer(panel3);

			SyvaZa.ThemeManager.Button(btnAction, ButtonState.Inactive);
			SyvaZa.ThemeManager.Button(btnClose, ButtonState.Inactive);

			SyvaZa.ThemeManager.Header(lblASSP, FontStyle.Bold, SyvaZa.TextStyle.Default);

			// The images of the previous theme are released before new ones replace them.
			if (picIF1.Image != null)
				picIF1.Image.Dispose();
			if (picIF2.Image != null)
				picIF2.Image.Dispose();
			switch (SyvaZa.ThemeManager.CurrentTheme.Name)
			{
				case "Blue":
					picIF1.Image = new Bitmap(myAssembly.GetManifestResourceStream("SoltaTec.Images.picIF1Blue.png"));
					picIF2.Image = new Bitmap(myAssembly.GetManifestResourceStream("SoltaTec.Images.picIF2Blue.png"));
					break;
				default:
					picIF1.Image = new Bitmap(myAssembly.GetManifestResourceStream("SoltaTec.Images.picIF1Blue.png"));
					picIF2.Image = new Bitmap(myAssembly.GetManifestResourceStream("SoltaTec.Images.picIF2Blue.png"));
					break;
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: a header with pair, order type, ASSP label and expiry; a body with
		/// three rows of Buy/Sell, Lots, Order Basis, Order Rate, Pips and P/L fields plus two
		/// pictures; a footer with the Place and Close buttons. Combo item order is what the
		/// SelectedIndex casts to BuySellMode, OrderBasis, ExpiryType and ForexOrderType rely on.
		/// Every numeric field starts with the full decimal range. OnPaint moves the fields on each
		/// paint.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.lblASSP = new Label();
			this.lblExpires = new Label();
			this.ddlCurrencyPair = new ComboBox();
			this.lblCurrencyPair = new Label();
			this.ddlExpires = new ComboBox();
			this.lblOrderType = new Label();
			this.ddlOrderType = new ComboBox();
			this.panel2 = new Panel();
			this.picIF2 = new PictureBox();
			this.picIF1 = new PictureBox();
			this.lblPips_2 = new Label();
			this.lblOrderRate_2 = new Label();
			this.lblOrderBasis_2 = new Label();
			this.lblLots_2 = new Label();
			this.lblBuySell_2 = new Label();
			this.ncbLots_2 = new NumericUpDown();
			this.ncbLots_1 = new NumericUpDown();
			this.ncbLots = new NumericUpDown();
			this.ncbDollars_1 = new NumericUpDown();
			this.lblDollars_1 = new Label();
			this.lblPips_1 = new Label();
			this.lblOrderRate_1 = new Label();
			this.lblOrderBasis_1 = new Label();
			this.lblLots_1 = new Label();
			this.lblBuySell_1 = new Label();
			this.ncbDollars = new NumericUpDown();
			this.lblDollars = new Label();
			this.lblPips = new Label();
			this.ncbPips_1 = new NumericUpDown();
			this.ncbPips_2 = new NumericUpDown();
			this.ncbPips = new NumericUpDown();
			this.ncbOrderRate_2 = new NumericUpDown();
			this.ncbOrderRate = new NumericUpDown();
			this.ncbOrderRate_1 = new NumericUpDown();
			this.lblOrderRate = new Label();
			this.ddlOrderBasis_2 = new ComboBox();
			this.ddlOrderBasis_1 = new ComboBox();
			this.ddlOrderBasis = new ComboBox();
			this.lblOrderBasis = new Label();
			this.lblLots = new Label();
			this.ddlBuySell_2 = new ComboBox();
			this.ddlBuySell_1 = new ComboBox();
			this.ddlBuySell = new ComboBox();
			this.lblBuySell = new Label();
			this.panel3 = new Panel();
			this.btnClose = new Button();
			this.btnAction = new Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)(this.picIF2)).BeginInit();
			((ISupportInitialize)(this.picIF1)).BeginInit();
			((ISupportInitialize)(this.ncbLots_2)).BeginInit();
			((ISupportInitialize)(this.ncbLots_1)).BeginInit();
			((ISupportInitialize)(this.ncbLots)).BeginInit();
			((ISupportInitialize)(this.ncbDollars_1)).BeginInit();
			((ISupportInitialize)(this.ncbDollars)).BeginInit();
			((ISupportInitialize)(this.ncbPips_1)).BeginInit();
			((ISupportInitialize)(this.ncbPips_2)).BeginInit();
			((ISupportInitialize)(this.ncbPips)).BeginInit();
			((ISupportInitialize)(this.ncbOrderRate_2)).BeginInit();
			((ISupportInitialize)(this.ncbOrderRate)).BeginInit();
			((ISupportInitialize)(this.ncbOrderRate_1)).BeginInit();
			this.panel3.SuspendLayout();
			this.SuspendLayout();

			this.panel1.BackColor = Color.SteelBlue;
			this.panel1.Controls.Add(this.lblASSP);
			this.panel1.Controls.Add(this.lblExpires);
			this.panel1.Controls.Add(this.ddlCurrencyPair);
			this.panel1.Controls.Add(this.lblCurrencyPair);
			this.panel1.Controls.Add(this.ddlExpires);
			this.panel1.Controls.Add(this.lblOrderType);
			this.panel1.Controls.Add(this.ddlOrderType);
			this.panel1.ForeColor = Color.White;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(644, 32);
			this.panel1.TabIndex = 0;

			this.lblASSP.Font = new Font("Tahoma", 8F, FontStyle.Bold);
			this.lblASSP.ForeColor = Color.LightCyan;
			this.lblASSP.Location = new Point(398, 8);
			this.lblASSP.Name = "lblASSP";
			this.lblASSP.Size = new Size(79, 18);
			this.lblASSP.TabIndex = 8;
			this.lblASSP.Text = "Associated";
			this.lblASSP.TextAlign = ContentAlignment.TopCenter;

			this.lblExpires.Font = new Font("Tahoma", 8F);
			this.lblExpires.Location = new Point(524, 8);
			this.lblExpires.Name = "lblExpires";
			this.lblExpires.Size = new Size(46, 18);
			this.lblExpires.TabIndex = 120;
			this.lblExpires.Text = "Expiry";
			this.lblExpires.TextAlign = ContentAlignment.TopRight;

			this.ddlCurrencyPair.Font = new Font("Tahoma", 8F);
			this.ddlCurrencyPair.Location = new Point(86, 5);
			this.ddlCurrencyPair.Name = "ddlCurrencyPair";
			this.ddlCurrencyPair.Size = new Size(100, 21);
			this.ddlCurrencyPair.TabIndex = 107;

			this.lblCurrencyPair.Font = new Font("Tahoma", 8F);
			this.lblCurrencyPair.Location = new Point(4, 8);
			this.lblCurrencyPair.Name = "lblCurrencyPair";
			this.lblCurrencyPair.Size = new Size(76, 18);
			this.lblCurrencyPair.TabIndex = 121;
			this.lblCurrencyPair.Text = "Currency Pair";

			this.ddlExpires.Font = new Font("Tahoma", 8F);
			this.ddlExpires.Items.AddRange(new object[] { "EOD", "GTC" });
			this.ddlExpires.Location = new Point(576, 5);
			this.ddlExpires.Name = "ddlExpires";
			this.ddlExpires.Size = new Size(60, 21);
			this.ddlExpires.TabIndex = 106;

			this.lblOrderType.Font = new Font("Tahoma", 8F);
			this.lblOrderType.Location = new Point(192, 8);
			this.lblOrderType.Name = "lblOrderType";
			this.lblOrderType.Size = new Size(62, 18);
			this.lblOrderType.TabIndex = 122;
			this.lblOrderType.Text = "Order Type";

			this.ddlOrderType.Font = new Font("Tahoma", 8F);
			this.ddlOrderType.Items.AddRange(new object[] { "Single", "One Cancels Other", "If Then", "If Then OCO" });
			this.ddlOrderType.Location = new Point(258, 5);
			this.ddlOrderType.Name = "ddlOrderType";
			this.ddlOrderType.Size = new Size(135, 21);
			this.ddlOrderType.TabIndex = 105;

			this.panel2.BackColor = Color.LightGray;
			this.panel2.Controls.Add(this.picIF2);
			this.panel2.Controls.Add(this.picIF1);
			this.panel2.Controls.Add(this.lblPips_2);
			this.panel2.Controls.Add(this.lblOrderRate_2);
			this.panel2.Controls.Add(this.lblOrderBasis_2);
			this.panel2.Controls.Add(this.lblLots_2);
			this.panel2.Controls.Add(this.lblBuySell_2);
			this.panel2.Controls.Add(this.ncbLots_2);
			this.panel2.Controls.Add(this.ncbLots_1);
			this.panel2.Controls.Add(this.ncbLots);
			this.panel2.Controls.Add(this.ncbDollars_1);
			this.panel2.Controls.Add(this.lblDollars_1);
			this.panel2.Controls.Add(this.lblPips_1);
			this.panel2.Controls.Add(this.lblOrderRate_1);
			this.panel2.Controls.Add(this.lblOrderBasis_1);
			this.panel2.Controls.Add(this.lblLots_1);
			this.panel2.Controls.Add(this.lblBuySell_1);
			this.panel2.Controls.Add(this.ncbDollars);
			this.panel2.Controls.Add(this.lblDollars);
			this.panel2.Controls.Add(this.lblPips);
			this.panel2.Controls.Add(this.ncbPips_1);
			this.panel2.Controls.Add(this.ncbPips_2);
			this.panel2.Controls.Add(this.ncbPips);
			this.panel2.Controls.Add(this.ncbOrderRate_2);
			this.panel2.Controls.Add(this.ncbOrderRate);
			this.panel2.Controls.Add(this.ncbOrderRate_1);
			this.panel2.Controls.Add(this.lblOrderRate);
			this.panel2.Controls.Add(this.ddlOrderBasis_2);
			this.panel2.Controls.Add(this.ddlOrderBasis_1);
			this.panel2.Controls.Add(this.ddlOrderBasis);
			this.panel2.Controls.Add(this.lblOrderBasis);
			this.panel2.Controls.Add(this.lblLots);
			this.panel2.Controls.Add(this.ddlBuySell_2);
			this.panel2.Controls.Add(this.ddlBuySell_1);
			this.panel2.Controls.Add(this.ddlBuySell);
			this.panel2.Controls.Add(this.lblBuySell);
			this.panel2.Location = new Point(0, 32);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(644, 144);
			this.panel2.TabIndex = 1;

			this.picIF2.Location = new Point(19, 77);
			this.picIF2.Name = "picIF2";
			this.picIF2.Size = new Size(45, 59);
			this.picIF2.TabIndex = 187;
			this.picIF2.TabStop = false;

			this.picIF1.Location = new Point(19, 46);
			this.picIF1.Name = "picIF1";
			this.picIF1.Size = new Size(45, 43);
			this.picIF1.TabIndex = 186;
			this.picIF1.TabStop = false;

			this.lblPips_2.Font = new Font("Tahoma", 8F);
			this.lblPips_2.Location = new Point(534, 98);
			this.lblPips_2.Name = "lblPips_2";
			this.lblPips_2.Size = new Size(60, 11);
			this.lblPips_2.TabIndex = 181;
			this.lblPips_2.Text = "Pips";

			this.lblOrderRate_2.Font = new Font("Tahoma", 8F);
			this.lblOrderRate_2.Location = new Point(428, 98);
			this.lblOrderRate_2.Name = "lblOrderRate_2";
			this.lblOrderRate_2.Size = new Size(71, 11);
			this.lblOrderRate_2.TabIndex = 182;
			this.lblOrderRate_2.Text = "Order Rate";

			this.lblOrderBasis_2.Font = new Font("Tahoma", 8F);
			this.lblOrderBasis_2.Location = new Point(322, 98);
			this.lblOrderBasis_2.Name = "lblOrderBasis_2";
			this.lblOrderBasis_2.Size = new Size(71, 11);
			this.lblOrderBasis_2.TabIndex = 183;
			this.lblOrderBasis_2.Text = "Order Basis";

			this.lblLots_2.Font = new Font("Tahoma", 8F);
			this.lblLots_2.Location = new Point(216, 98);
			this.lblLots_2.Name = "lblLots_2";
			this.lblLots_2.Size = new Size(60, 11);
			this.lblLots_2.TabIndex = 184;
			this.lblLots_2.Text = "Lots";

			this.lblBuySell_2.Font = new Font("Tahoma", 8F);
			this.lblBuySell_2.Location = new Point(110, 98);
			this.lblBuySell_2.Name = "lblBuySell_2";
			this.lblBuySell_2.Size = new Size(60, 11);
			this.lblBuySell_2.TabIndex = 185;
			this.lblBuySell_2.Text = "Buy/Sell";

			this.ncbLots_2.Location = new Point(219, 115);
			this.ncbLots_2.Maximum = decimal.MaxValue;
			this.ncbLots_2.Minimum = decimal.MinValue;
			this.ncbLots_2.Name = "ncbLots_2";
			this.ncbLots_2.Size = new Size(100, 20);
			this.ncbLots_2.TabIndex = 180;

			this.ncbLots_1.Location = new Point(113, 70);
			this.ncbLots_1.Maximum = decimal.MaxValue;
			this.ncbLots_1.Minimum = decimal.MinValue;
			this.ncbLots_1.Name = "ncbLots_1";
			this.ncbLots_1.Size = new Size(100, 20);
			this.ncbLots_1.TabIndex = 179;

			this.ncbLots.Location = new Point(113, 20);
			this.ncbLots.Maximum = decimal.MaxValue;
			this.ncbLots.Minimum = decimal.MinValue;
			this.ncbLots.Name = "ncbLots";
			this.ncbLots.Size = new Size(100, 20);
			this.ncbLots.TabIndex = 178;

			this.ncbDollars_1.Location = new Point(537, 69);
			this.ncbDollars_1.Maximum = decimal.MaxValue;
			this.ncbDollars_1.Minimum = decimal.MinValue;
			this.ncbDollars_1.Name = "ncbDollars_1";
			this.ncbDollars_1.Size = new Size(100, 20);
			this.ncbDollars_1.TabIndex = 177;

			this.lblDollars_1.Font = new Font("Tahoma", 8F);
			this.lblDollars_1.Location = new Point(534, 52);
			this.lblDollars_1.Name = "lblDollars_1";
			this.lblDollars_1.Size = new Size(60, 11);
			this.lblDollars_1.TabIndex = 152;
			this.lblDollars_1.Text = "Profit/Loss";

			this.lblPips_1.Font = new Font("Tahoma", 8F);
			this.lblPips_1.Location = new Point(428, 52);
			this.lblPips_1.Name = "lblPips_1";
			this.lblPips_1.Size = new Size(60, 11);
			this.lblPips_1.TabIndex = 153;
			this.lblPips_1.Text = "Pips";

			this.lblOrderRate_1.Font = new Font("Tahoma", 8F);
			this.lblOrderRate_1.Location = new Point(322, 52);
			this.lblOrderRate_1.Name = "lblOrderRate_1";
			this.lblOrderRate_1.Size = new Size(71, 11);
			this.lblOrderRate_1.TabIndex = 154;
			this.lblOrderRate_1.Text = "Order Rate";

			this.lblOrderBasis_1.Font = new Font("Tahoma", 8F);
			this.lblOrderBasis_1.Location = new Point(216, 52);
			this.lblOrderBasis_1.Name = "lblOrderBasis_1";
			this.lblOrderBasis_1.Size = new Size(71, 11);
			this.lblOrderBasis_1.TabIndex = 155;
			this.lblOrderBasis_1.Text = "Order Basis";

			this.lblLots_1.Font = new Font("Tahoma", 8F);
			this.lblLots_1.Location = new Point(110, 49);
			this.lblLots_1.Name = "lblLots_1";
			this.lblLots_1.Size = new Size(60, 18);
			this.lblLots_1.TabIndex = 156;
			this.lblLots_1.Text = "Lots";

			this.lblBuySell_1.Font = new Font("Tahoma", 8F);
			this.lblBuySell_1.Location = new Point(4, 52);
			this.lblBuySell_1.Name = "lblBuySell_1";
			this.lblBuySell_1.Size = new Size(60, 18);
			this.lblBuySell_1.TabIndex = 157;
			this.lblBuySell_1.Text = "Buy/Sell";

			this.ncbDollars.Location = new Point(537, 19);
			this.ncbDollars.Maximum = decimal.MaxValue;
			this.ncbDollars.Minimum = decimal.MinValue;
			this.ncbDollars.Name = "ncbDollars";
			this.ncbDollars.Size = new Size(100, 20);
			this.ncbDollars.TabIndex = 176;

			this.lblDollars.Font = new Font("Tahoma", 8F);
			this.lblDollars.Location = new Point(537, 1);
			this.lblDollars.Name = "lblDollars";
			this.lblDollars.Size = new Size(60, 18);
			this.lblDollars.TabIndex = 158;
			this.lblDollars.Text = "Profit/Loss";

			this.lblPips.Font = new Font("Tahoma", 8F);
			this.lblPips.Location = new Point(431, 1);
			this.lblPips.Name = "lblPips";
			this.lblPips.Size = new Size(60, 18);
			this.lblPips.TabIndex = 159;
			this.lblPips.Text = "Pips";

			this.ncbPips_1.Location = new Point(431, 69);
			this.ncbPips_1.Maximum = decimal.MaxValue;
			this.ncbPips_1.Minimum = decimal.MinValue;
			this.ncbPips_1.Name = "ncbPips_1";
			this.ncbPips_1.Size = new Size(100, 20);
			this.ncbPips_1.TabIndex = 173;

			this.ncbPips_2.Location = new Point(537, 115);
			this.ncbPips_2.Maximum = decimal.MaxValue;
			this.ncbPips_2.Minimum = decimal.MinValue;
			this.ncbPips_2.Name = "ncbPips_2";
			this.ncbPips_2.Size = new Size(100, 20);
			this.ncbPips_2.TabIndex = 174;

			this.ncbPips.Location = new Point(431, 19);
			this.ncbPips.Maximum = decimal.MaxValue;
			this.ncbPips.Minimum = decimal.MinValue;
			this.ncbPips.Name = "ncbPips";
			this.ncbPips.Size = new Size(100, 20);
			this.ncbPips.TabIndex = 175;

			this.ncbOrderRate_2.Location = new Point(431, 116);
			this.ncbOrderRate_2.Maximum = decimal.MaxValue;
			this.ncbOrderRate_2.Minimum = decimal.MinValue;
			this.ncbOrderRate_2.Name = "ncbOrderRate_2";
			this.ncbOrderRate_2.Size = new Size(100, 20);
			this.ncbOrderRate_2.TabIndex = 171;

			this.ncbOrderRate.Location = new Point(325, 19);
			this.ncbOrderRate.Maximum = decimal.MaxValue;
			this.ncbOrderRate.Minimum = decimal.MinValue;
			this.ncbOrderRate.Name = "ncbOrderRate";
			this.ncbOrderRate.Size = new Size(100, 20);
			this.ncbOrderRate.TabIndex = 167;

			this.ncbOrderRate_1.Location = new Point(325, 70);
			this.ncbOrderRate_1.Maximum = decimal.MaxValue;
			this.ncbOrderRate_1.Minimum = decimal.MinValue;
			this.ncbOrderRate_1.Name = "ncbOrderRate_1";
			this.ncbOrderRate_1.Size = new Size(100, 20);
			this.ncbOrderRate_1.TabIndex = 169;

			this.lblOrderRate.Font = new Font("Tahoma", 8F);
			this.lblOrderRate.Location = new Point(325, 1);
			this.lblOrderRate.Name = "lblOrderRate";
			this.lblOrderRate.Size = new Size(74, 17);
			this.lblOrderRate.TabIndex = 160;
			this.lblOrderRate.Text = "Order Rate";

			this.ddlOrderBasis_2.Font = new Font("Tahoma", 8F);
			this.ddlOrderBasis_2.Items.AddRange(new object[] { "Limit", "Stop" });
			this.ddlOrderBasis_2.Location = new Point(325, 115);
			this.ddlOrderBasis_2.Name = "ddlOrderBasis_2";
			this.ddlOrderBasis_2.Size = new Size(100, 21);
			this.ddlOrderBasis_2.TabIndex = 166;

			this.ddlOrderBasis_1.FlatStyle = FlatStyle.System;
			this.ddlOrderBasis_1.Font = new Font("Tahoma", 8F);
			this.ddlOrderBasis_1.Items.AddRange(new object[] { "Limit", "Stop" });
			this.ddlOrderBasis_1.Location = new Point(219, 69);
			this.ddlOrderBasis_1.Name = "ddlOrderBasis_1";
			this.ddlOrderBasis_1.Size = new Size(100, 21);
			this.ddlOrderBasis_1.TabIndex = 164;

			this.ddlOrderBasis.Font = new Font("Tahoma", 8F);
			this.ddlOrderBasis.Items.AddRange(new object[] { "Limit", "Stop" });
			this.ddlOrderBasis.Location = new Point(219, 19);
			this.ddlOrderBasis.Name = "ddlOrderBasis";
			this.ddlOrderBasis.Size = new Size(100, 21);
			this.ddlOrderBasis.TabIndex = 165;

			this.lblOrderBasis.Font = new Font("Tahoma", 8F);
			this.lblOrderBasis.Location = new Point(219, 1);
			this.lblOrderBasis.Name = "lblOrderBasis";
			this.lblOrderBasis.Size = new Size(71, 17);
			this.lblOrderBasis.TabIndex = 168;
			this.lblOrderBasis.Text = "Order Basis";

			this.lblLots.Font = new Font("Tahoma", 8F);
			this.lblLots.Location = new Point(113, 1);
			this.lblLots.Name = "lblLots";
			this.lblLots.Size = new Size(60, 18);
			this.lblLots.TabIndex = 170;
			this.lblLots.Text = "Lots";

			this.ddlBuySell_2.Font = new Font("Tahoma", 8F);
			this.ddlBuySell_2.Items.AddRange(new object[] { "Buy", "Sell" });
			this.ddlBuySell_2.Location = new Point(113, 115);
			this.ddlBuySell_2.Name = "ddlBuySell_2";
			this.ddlBuySell_2.Size = new Size(100, 21);
			this.ddlBuySell_2.TabIndex = 163;

			this.ddlBuySell_1.Font = new Font("Tahoma", 8F);
			this.ddlBuySell_1.Items.AddRange(new object[] { "Buy", "Sell" });
			this.ddlBuySell_1.Location = new Point(7, 69);
			this.ddlBuySell_1.Name = "ddlBuySell_1";
			this.ddlBuySell_1.Size = new Size(100, 21);
			this.ddlBuySell_1.TabIndex = 161;

			this.ddlBuySell.Font = new Font("Tahoma", 8F);
			this.ddlBuySell.Items.AddRange(new object[] { "Buy", "Sell" });
			this.ddlBuySell.Location = new Point(7, 19);
			this.ddlBuySell.Name = "ddlBuySell";
			this.ddlBuySell.Size = new Size(100, 21);
			this.ddlBuySell.TabIndex = 162;

			this.lblBuySell.Font = new Font("Tahoma", 8F);
			this.lblBuySell.Location = new Point(7, 1);
			this.lblBuySell.Name = "lblBuySell";
			this.lblBuySell.Size = new Size(60, 19);
			this.lblBuySell.TabIndex = 172;
			this.lblBuySell.Text = "Buy/Sell";

			this.panel3.BackColor = Color.SteelBlue;
			this.panel3.Controls.Add(this.btnClose);
			this.panel3.Controls.Add(this.btnAction);
			this.panel3.ForeColor = Color.White;
			this.panel3.Location = new Point(0, 176);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(644, 32);
			this.panel3.TabIndex = 2;

			this.btnClose.BackColor = Color.SteelBlue;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatStyle = FlatStyle.Popup;
			this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.btnClose.Location = new Point(557, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.TabIndex = 190;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);

			this.btnAction.BackColor = Color.SteelBlue;
			this.btnAction.FlatAppearance.BorderSize = 0;
			this.btnAction.FlatStyle = FlatStyle.Popup;
			this.btnAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.btnAction.Location = new Point(476, 5);
			this.btnAction.Name = "btnAction";
			this.btnAction.Size = new Size(75, 23);
			this.btnAction.TabIndex = 189;
			this.btnAction.Text = "Place";
			this.btnAction.UseVisualStyleBackColor = false;
			this.btnAction.Click += new EventHandler(this.btnAction_Click);

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "EditOrderControl";
			this.Size = new Size(644, 208);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((ISupportInitialize)(this.picIF2)).EndInit();
			((ISupportInitialize)(this.picIF1)).EndInit();
			((ISupportInitialize)(this.ncbLots_2)).EndInit();
			((ISupportInitialize)(this.ncbLots_1)).EndInit();
			((ISupportInitialize)(this.ncbLots)).EndInit();
			((ISupportInitialize)(this.ncbDollars_1)).EndInit();
			((ISupportInitialize)(this.ncbDollars)).EndInit();
			((ISupportInitialize)(this.ncbPips_1)).EndInit();
			((ISupportInitialize)(this.ncbPips_2)).EndInit();
			((ISupportInitialize)(this.ncbPips)).EndInit();
			((ISupportInitialize)(this.ncbOrderRate_2)).EndInit();
			((ISupportInitialize)(this.ncbOrderRate)).EndInit();
			((ISupportInitialize)(this.ncbOrderRate_1)).EndInit();
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Initialization
		/// <summary>
		/// Stores the broker and reference, fills the defaults, then loads one of three cases. An
		/// order id loads that order for modification. A symbol switches to ASSP mode and either
		/// edits that symbol's ASSP order or prepares a new one against the open position. An empty
		/// reference prepares a new order. Everything else reads state set here.
		/// </summary>
		public void Init(string OrderReference, bool IsReference, Broker Broker)
		{
			_broker = Broker;
			_orderReference = OrderReference;
			_isReference = IsReference;
			bool IsNewOrder = false;
			// Runs before the try block and needs _broker, which was set just above.
			InitEditOrder();
			try
			{
				if (_orderReference != string.Empty)
				{
					if (_isReference == true)
					{
						// Edit existing order
						UploadOrder();
						btnAction.Text = "Modify";
					}
					else
					{
						// Place new order in position
						bool NotFound = true;
						// Set before the search, so the order stays in ASSP mode whether
						// UploadOrder or NewASSPOrder handles it; UploadOrder only ORs more into
						// it.
						_assp = true;
						foreach (Common.Order order in _broker.Orders)
						{
							// Matches by symbol, not by id, and takes the first ASSP order the
							// broker lists for that symbol.
							if (_orderReference == order.Instrument.Symbol && order.ASSP)
							{
								_orderReference = order.OrderId;
								UploadOrder();
								btnAction.Text = "Modify";
								NotFound = false;
								break;
							}
						}
						// NotFound is still true here only when no order for this symbol had ASSP
						// set.
						if (NotFound == true)
						{
							NewASSPOrder(_orderReference);
							btnAction.Text = "Place";
						}
					}
				}
				else
				{
					// New order
					btnAction.Text = "Place";
					IsNewOrder = true;
				}
			}
			catch (Exception ex)
			{
				// A failed load leaves neither an order to modify nor one to place.
				btnAction.Enabled = false;
				MessageBox.Show(ex.Message, "Edit order", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}

			lblASSP.Visible = _assp;

			// ASSP orders offer only Single and OCO. Removing If Then OCO first keeps the index of
			// If Then valid, because If Then OCO is the last item in the list built by
			// InitializeComponent.
			if (_assp == true)
			{
				ddlOrderType.Items.RemoveAt((int)AddInFramework.ForexOrderType.IfThenOCO);
				ddlOrderType.Items.RemoveAt((int)AddInFramework.ForexOrderType.IfThen);
			}

			// Attached only now, so every selection and value set during loading stayed silent and
			// did not reset pips to their defaults.
			addEventHandlers();
			// A new order has no instrument yet, so calling the currency handler directly
			// subscribes to the preselected pair and sets the lot limits and default pips.
			if (IsNewOrder == true)
				ddlCurrencyPair_SelectedIndexChanged(null, null);

			// This picks the main row's basis from the saved default order type: Limit for Single
			// or OCO, Stop otherwise. The selection then fires ddlOrderBasis_SelectedIndexChanged,
			// which applies the default pips again.
			if (IsNewOrder == true && _broker.ApplicationManager != null && _broker.ApplicationManager.Settings != null)
				if (_broker.ApplicationManager.Settings.DefaultOrderType == (int)AddInFramework.ForexOrderType.Single || _broker.ApplicationManager.Settings.DefaultOrderType == (int)AddInFramework.ForexOrderType.OCO)
					ddlOrderBasis.SelectedIndex = (int)AddInFramework.OrderBasis.Limit;
				else
					ddlOrderBasis.SelectedIndex = (int)AddInFramework.OrderBasis.Stop;
		}

		
		#endregion

		#region EventHandler
		#region Add
		/// <summary>
		/// The main row's basis goes to ddlOrderBasis_SelectedIndexChanged, which keeps the ASSP
		/// legs opposite. The main row's Buy/Sell goes straight to OrderParamsChanged, and rows 1
		/// and 2 each reset through their own handler. Numeric fields use TextChanged, so edits
		/// recalculate as the text changes.
		/// </summary>
		private void addEventHandlers()
		{
			this.ddlCurrencyPair.SelectedIndexChanged += new EventHandler(ddlCurrencyPair_SelectedIndexChanged);
			this.ddlOrderBasis_2.SelectedIndexChanged += new EventHandler(OrderParamsChanged_2);
			this.ddlOrderBasis_1.SelectedIndexChanged += new EventHandler(OrderParamsChanged_1);
			this.ddlOrderBasis.SelectedIndexChanged += new EventHandler(ddlOrderBasis_SelectedIndexChanged);
			this.ddlBuySell_2.SelectedIndexChanged += new EventHandler(OrderParamsChanged_2);
			this.ddlBuySell_1.SelectedIndexChanged += new EventHandler(OrderParamsChanged_1);
			this.ddlBuySell.SelectedIndexChanged += new EventHandler(OrderParamsChanged);
			this.ddlOrderType.SelectedIndexChanged += new EventHandler(ddlOrderType_SelectedIndexChanged);
			this.ncbOrderRate.TextChanged += new EventHandler(ncbOrderRate_TextChanged);
			this.ncbOrderRate_1.TextChanged += new EventHandler(ncbOrderRate_1_TextChanged);
			this.ncbOrderRate_2.TextChanged += new EventHandler(ncbOrderRate_2_TextChanged);
			this.ncbPips.TextChanged += new EventHandler(ncbPips_TextChanged);
			this.ncbPips_1.TextChanged += new EventHandler(ncbPips_1_TextChanged);
			this.ncbPips_2.TextChanged += new EventHandler(ncbPips_2_TextChanged);
			this.ncbDollars.TextChanged += new EventHandler(ncbDollars_TextChanged);
			this.ncbDollars_1.TextChanged += new EventHandler(ncbDollars_1_TextChanged);

		}
		#endregion

		#region Remove
		/// <summary>
		/// Detaches everything added in addEventHandlers, plus the price subscription, so the
		/// instrument does not keep this control alive. An order that was not found leaves no
		/// instrument and no subscription.
		/// </summary>
		private void removeEventHandlers()
		{
			if (currentInstrument != null)
				currentInstrument.PriceChanged -= new AddInFramework.PriceChangedEventHandler(currentInstrument_OnPriceChanged);
			// Each -= builds a new delegate, which still removes the earlier one because delegates
			// compare equal by target and method.
			this.ddlCurrencyPair.SelectedIndexChanged -= new EventHandler(ddlCurrencyPair_SelectedIndexChanged);
			this.ddlOrderBasis_2.SelectedIndexChanged -= new EventHandler(OrderParamsChanged_2);
			this.ddlOrderBasis_1.SelectedIndexChanged -= new EventHandler(OrderParamsChanged_1);
			this.ddlOrderBasis.SelectedIndexChanged -= new EventHandler(ddlOrderBasis_SelectedIndexChanged);
			this.ddlBuySell_2.SelectedIndexChanged -= new EventHandler(OrderParamsChanged_2);
			this.ddlBuySell_1.SelectedIndexChanged -= new EventHandler(OrderParamsChanged_1);
			this.ddlBuySell.SelectedIndexChanged -= new EventHandler(OrderParamsChanged);
			this.ddlOrderType.SelectedIndexChanged -= new EventHandler(ddlOrderType_SelectedIndexChanged);
			this.ncbOrderRate.TextChanged -= new EventHandler(ncbOrderRate_TextChanged);
			this.ncbOrderRate_1.TextChanged -= new EventHandler(ncbOrderRate_1_TextChanged);
			this.ncbOrderRate_2.TextChanged -= new EventHandler(ncbOrderRate_2_TextChanged);
			this.ncbPips.TextChanged -= new EventHandler(ncbPips_TextChanged);
			this.ncbPips_1.TextChanged -= new EventHandler(ncbPips_1_TextChanged);
			this.ncbPips_2.TextChanged -= new EventHandler(ncbPips_2_TextChanged);
			this.ncbDollars.TextChanged -= new EventHandler(ncbDollars_TextChanged);
			this.ncbDollars_1.TextChanged -= new EventHandler(ncbDollars_1_TextChanged);
		}
		#endregion
		#region Safe Controls Methods

		/// <summary>
		/// Each setter detaches its field's TextChanged handler, writes Value, then attaches the
		/// handler. A computed value therefore does not re-enter the handler that would recompute
		/// its source. NumericUpDown throws on a value outside Minimum and Maximum.
		/// </summary>
		private void _ncbOrderRate(decimal val)
		{
			this.ncbOrderRate.TextChanged -= new EventHandler(ncbOrderRate_TextChanged);
			this.ncbOrderRate.Value = val;
			this.ncbOrderRate.TextChanged += new EventHandler(ncbOrderRate_TextChanged);
		}
		private void _ncbOrderRate_1(decimal val)
		{
			this.ncbOrderRate_1.TextChanged -= new EventHandler(ncbOrderRate_1_TextChanged);
			this.ncbOrderRate_1.Value = val;
			this.ncbOrderRate_1.TextChanged += new EventHandler(ncbOrderRate_1_TextChanged);
		}
		private void _ncbOrderRate_2(decimal val)
		{
			this.ncbOrderRate_2.TextChanged -= new EventHandler(ncbOrderRate_2_TextChanged);
			this.ncbOrderRate_2.Value = val;
			this.ncbOrderRate_2.TextChanged += new EventHandler(ncbOrderRate_2_TextChanged);
		}
		private void _ncbPips(decimal val)
		{
			this.ncbPips.TextChanged -= new EventHandler(ncbPips_TextChanged);
			this.ncbPips.Value = val;
			this.ncbPips.TextChanged += new EventHandler(ncbPips_TextChanged);
		}
		private void _ncbPips_1(decimal val)
		{
			this.ncbPips_1.TextChanged -= new EventHandler(ncbPips_1_TextChanged);
			this.ncbPips_1.Value = val;
			this.ncbPips_1.TextChanged += new EventHandler(ncbPips_1_TextChanged);
		}
		private void _ncbPips_2(decimal val)
		{
			this.ncbPips_2.TextChanged -= new EventHandler(ncbPips_2_TextChanged);
			this.ncbPips_2.Value = val;
			this.ncbPips_2.TextChanged += new EventHandler(ncbPips_2_TextChanged);
		}
		/// <summary>
		/// Divides by _broker.CrossCoefficient before display, the inverse of the multiplication in
		/// ncbDollars_TextChanged. The field shows the scaled figure while the calculations use the
		/// unscaled one.
		/// </summary>
		private void _ncbDollars(decimal val)
		{
			this.ncbDollars.TextChanged -= new EventHandler(ncbDollars_TextChanged);
			this.ncbDollars.Value = val / _broker.CrossCoefficient;
			this.ncbDollars.TextChanged += new EventHandler(ncbDollars_TextChanged);
		}
		private void _ncbDollars_1(decimal val)
		{
			this.ncbDollars_1.TextChanged -= new EventHandler(ncbDollars_1_TextChanged);
			this.ncbDollars_1.Value = val / _broker.CrossCoefficient;
			this.ncbDollars_1.TextChanged += new EventHandler(ncbDollars_1_TextChanged);
		}
		#endregion
		#endregion

		/// <summary>
		/// The entered P/L is scaled back by CrossCoefficient and turned into a rate around
		/// _avPrice by calcRateByDollars. The pips then follow from that rate. ChangePips is left
		/// unchanged.
		/// </summary>
		private void ncbDollars_TextChanged(object sender, EventArgs e)
		{
			_ncbOrderRate(calcRateByDollars(ncbDollars.Value * _broker.CrossCoefficient));
			_ncbPips(calcPips(_avPrice, ncbOrderRate.Value));
		}

		private void ncbDollars_1_TextChanged(object sender, EventArgs e)
		{
			_ncbOrderRate_1(calcRateByDollars(ncbDollars_1.Value * _broker.CrossCoefficient));
			_ncbPips_1(calcPips(_avPrice, ncbOrderRate_1.Value));
		}

		/// <summary>
		/// Pips were typed, so ChangePips[0] becomes false and later ticks move the rate to keep
		/// this distance. ASSP measures from _avPrice and updates P/L; otherwise the base is Ask
		/// for Buy and Bid for Sell. Example at Point 10000: Buy, Ask 1.2500 and -30 pips give
		/// 1.2470.
		/// </summary>
		private void ncbPips_TextChanged(object sender, EventArgs e)
		{
			ChangePips[0] = false;
			if (_assp == true)
			{
				_ncbOrderRate(calcRate(_avPrice, ncbPips.Value));
				_ncbDollars(calcDollars(ncbOrderRate.Value));
			}
			else
				_ncbOrderRate(calcRate((ddlBuySell.SelectedIndex == (int)AddInFramework.BuySellMode.Buy) ? currentInstrument.Ask : currentInstrument.Bid, ncbPips.Value));

		}

		/// <summary>
		/// ASSP measures row 1 from _avPrice. Otherwise an OCO row 1 is measured from the market
		/// price chosen by the main row's Buy/Sell, and other types measure it from the main rate.
		/// Example at Point 10000: main 1.2500 and 30 pips give 1.2530.
		/// </summary>
		private void ncbPips_1_TextChanged(object sender, EventArgs e)
		{
			ChangePips[1] = false;
			if (_assp == true)
			{
				_ncbOrderRate_1(calcRate(_avPrice, ncbPips_1.Value));
				_ncbDollars_1(calcDollars(ncbOrderRate_1.Value));
			}
			else
			{
				decimal basePrice;
				if (ddlOrderType.SelectedIndex != (int)AddInFramework.ForexOrderType.OCO)
					basePrice = ncbOrderRate.Value;
				else
					basePrice = (ddlBuySell.SelectedIndex == (int)AddInFramework.BuySellMode.Buy) ? currentInstrument.Ask : currentInstrument.Bid;

				_ncbOrderRate_1(calcRate(basePrice, ncbPips_1.Value));
			}
		}

		/// <summary>
		/// Row 2 appears only in If Then OCO and is always measured from the main row's rate, never
		/// from the market or _avPrice.
		/// </summary>
		private void ncbPips_2_TextChanged(object sender, EventArgs e)
		{
			ChangePips[2] = false;
			_ncbOrderRate_2(calcRate(ncbOrderRate.Value, ncbPips_2.Value));

		}


		/// <summary>
		/// Rate typed, so ChangePips[0] becomes true and ticks keep this rate while recomputing its
		/// pips. The base is _avPrice in ASSP mode, where P/L follows, otherwise Bid for Sell or
		/// Ask for Buy. Example: Sell, Bid 1.2500, rate 1.2530 and Point 10000 give 30 pips.
		/// </summary>
		private void ncbOrderRate_TextChanged(object sender, EventArgs e)
		{
			ChangePips[0] = true;
			if (_assp == true)
			{
				_ncbPips(calcPips(_avPrice, ncbOrderRate.Value));
				_ncbDollars(calcDollars(ncbOrderRate.Value));
			}
			else
				_ncbPips(calcPips((ddlBuySell.SelectedIndex == (int)AddInFramework.BuySellMode.Buy) ? currentInstrument.Ask : currentInstrument.Bid, ncbOrderRate.Value));

		}

		/// <summary>
		/// Inverse of ncbPips_1_TextChanged with the same choice of base price, so the two agree
		/// for every order type.
		/// </summary>
		private void ncbOrderRate_1_TextChanged(object sender, EventArgs e)
		{
			ChangePips[1] = true;
			if (_assp == true)
			{
				_ncbPips_1(calcPips(_avPrice, ncbOrderRate_1.Value));
				_ncbDollars_1(calcDollars(ncbOrderRate_1.Value));
			}
			else
			{
				decimal basePrice;
				if (ddlOrderType.SelectedIndex != (int)AddInFramework.ForexOrderType.OCO)
					basePrice = ncbOrderRate.Value;
				else
					basePrice = (ddlBuySell.SelectedIndex == (int)AddInFramework.BuySellMode.Buy) ? currentInstrument.Ask : currentInstrument.Bid;

				_ncbPips_1(calcPips(basePrice, ncbOrderRate_1.Value));
			}
		}

		/// <summary>
		/// Row 2's pips follow from the main rate, mirroring ncbPips_2_TextChanged.
		/// </summary>
		private void ncbOrderRate_2_TextChanged(object sender, EventArgs e)
		{
			ChangePips[2] = true;
			_ncbPips_2(calcPips(ncbOrderRate.Value, ncbOrderRate_2.Value));
		}

		/// <summary>
		/// Raised by the instrument, possibly on another thread; Invoke runs UpdateRate on the UI
		/// thread and waits for it. Ticks are dropped while stopRate is above zero and always in
		/// ASSP mode, whose rows are anchored to _avPrice. Any exception is discarded here.
		/// </summary>
		private void currentInstrument_OnPriceChanged(AddInFramework.IInstrument sender)
		{
			try
			{
				if (stopRate <= 0 && !_assp)
				{
					if (this.InvokeRequired)
						this.Invoke(new AddInFramework.PriceChangedEventHandler(UpdateRate), new object[] { sender });
					else
						UpdateRate(sender);
				}
			}
			catch (Exception)
			{
			}
		}

      #region Private Methods

		/// <summary>
		/// Refreshes rows in order 0, 1, 2, because rows 1 and 2 can be measured from the main
		/// rate, which must be current first. Example: Buy holding 30 pips at Point 10000, with Ask
		/// moving from 1.2500 to 1.2510, moves the rate from 1.2530 to 1.2540.
		/// </summary>
		private void UpdateRate(AddInFramework.IInstrument sender)
		{
		  ncbOrderRate.DecimalPlaces = ncbOrderRate_1.DecimalPlaces
		                             = ncbOrderRate_2.DecimalPlaces
		                             = currentInstrument.DecimalPlaces;
			if (ChangePips[0] == true)
				ncbOrderRate_TextChanged(null, null);
			else
				ncbPips_TextChanged(null, null);

			if (ChangePips[1] == true)
				ncbOrderRate_1_TextChanged(null, null);
			else
				ncbPips_1_TextChanged(null, null);

			if (ChangePips[2] == true)
				ncbOrderRate_2_TextChanged(null, null);
			else
				ncbPips_2_TextChanged(null, null);
		}

      /// <summary>
      /// Runs before any order is loaded and before handlers exist, so its selections set defaults
      /// without recalculation. It lists the broker's subscribed symbols sorted, preselects EUR/USD
      /// if present or else the first symbol, and picks EOD and Single. Lots show whole numbers,
      /// pips one decimal and P/L none.
      /// </summary>
      private void InitEditOrder()
		{
			// Requires the broker to return a List<string>, since the cast is direct.
			List<string> symbols =(List< string >) this._broker.GetSubscribedInstrumentNames();
			symbols.Sort();
			ddlCurrencyPair.Items.Clear();
			ddlCurrencyPair.Items.AddRange(symbols.ToArray());
			ncbLots.DecimalPlaces = ncbLots_1.DecimalPlaces = ncbLots_2.DecimalPlaces = 0;
			// Needs at least one subscribed symbol, because setting SelectedIndex to 0 on an empty
			// ComboBox throws ArgumentOutOfRangeException.
			if (ddlCurrencyPair.Items.Contains("EUR/USD"))
				ddlCurrencyPair.SelectedItem = "EUR/USD";
			else
				ddlCurrencyPair.SelectedIndex = 0;
			
			ddlExpires.SelectedIndex = (int)AddInFramework.ExpiryType.EOD;
			ddlOrderType.SelectedIndex = (int)AddInFramework.ForexOrderType.Single;
			// Called directly because the SelectedIndexChanged handler is not attached yet.
			ddlOrderType_SelectedIndexChanged(null, null);
			ncbPips.Increment = 1M;
			ncbPips.DecimalPlaces = 1;
			ncbPips_1.Increment = 1M;
			ncbPips_1.DecimalPlaces = 1;
			ncbPips_2.Increment = 1M;
			ncbPips_2.DecimalPlaces = 1;
			ncbDollars.Increment = 1M;
			ncbDollars.DecimalPlaces = 0;
			ncbDollars_1.Increment = 1M;
			ncbDollars_1.DecimalPlaces = 0;
		}

		/// <summary>
		/// Prepares a new ASSP order for Symbol against its open position: the pair, expiry (GTC),
		/// sides and lots are fixed and disabled. The main row is a Stop and row 1 a Limit, both
		/// filled with default pips around the position's average price. No price subscription is
		/// made.
		/// </summary>
		private void NewASSPOrder(string Symbol)
		{
			decimal lots = 0;

			currentInstrument = (Common.Instrument)this._broker.GetInstrument(Symbol);
			this.ncbOrderRate.DecimalPlaces = ncbOrderRate_1.DecimalPlaces
			                                = ncbOrderRate_2.DecimalPlaces
			                                = currentInstrument.DecimalPlaces;
			this.ddlCurrencyPair.SelectedItem = currentInstrument.Symbol;
			this.ddlCurrencyPair.Enabled = false;

			bool PositionFound = false;
			// Takes the first open position with this symbol. Its average price anchors every ASSP
			// calculation and its signed lot count picks the side. With no position, lots stays 0
			// and _avPrice keeps its current value.
			foreach (Common.OpenPosition position in this._broker.OpenPositions)
			{
				if (position.Instrument.Symbol == currentInstrument.Symbol)
				{
					// Only the Stop entries are relabelled; the indices stay the same, so the
					// OrderBasis casts still hold.
					this.ddlOrderBasis.Items[(int)AddInFramework.OrderBasis.Stop] = "Stop Loss";

					this.ddlOrderBasis_1.Items[(int)AddInFramework.OrderBasis.Stop] = "Stop Loss";

					this._avPrice = position.AvPrice;
					lots = position.Lots;
					PositionFound = true;
					break;
				}
			}

			// A tenth of a pip per step: at Point 10000 the increment is 0.00001. Row 2 is not set
			// because ASSP never shows it.
			ncbOrderRate.Increment = 0.1M / currentInstrument.Point;
			ncbOrderRate_1.Increment = 0.1M / currentInstrument.Point;
			ddlOrderType.SelectedIndex = (int)AddInFramework.ForexOrderType.Single;
			ddlOrderType.Enabled = true;
			ddlExpires.SelectedIndex = (int)AddInFramework.ExpiryType.GTC;
			ddlExpires.Enabled = false;
			ddlOrderBasis.SelectedIndex = (int)AddInFramework.OrderBasis.Stop;
			ddlOrderBasis.Enabled = true;
			ddlOrderBasis_1.SelectedIndex = (int)AddInFramework.OrderBasis.Limit;
			ddlOrderBasis_1.Enabled = false;

			// A negative lot count gets Buy on both rows, with stop pips +30 and limit pips -30
			// under the defaults. Around _avPrice 1.2500 at Point 10000 that is a stop at 1.2530
			// and a limit at 1.2470. Zero or more lots gets Sell with the signs reversed.
			if (lots < 0)
			{
				this.ddlBuySell.SelectedIndex = this.ddlBuySell_1.SelectedIndex = (int)AddInFramework.BuySellMode.Buy;
				_ncbPips(DefaultStop * -1);
				_ncbPips_1(DefaultLimit * -1);
			}
			else
			{
				this.ddlBuySell.SelectedIndex = this.ddlBuySell_1.SelectedIndex = (int)AddInFramework.BuySellMode.Sell;
				_ncbPips(DefaultStop);
				_ncbPips_1(DefaultLimit);
			}

			this.ddlBuySell.Enabled = this.ddlBuySell_1.Enabled = false;
			// Shown per lot: -200000 units with a LotSize of 100000 display as 2. Set before the
			// next two calls, because calcDollars reads ncbLots and ddlBuySell.
			ncbLots.Value = this.ncbLots_1.Value = Math.Abs(lots) / currentInstrument.LotSize;
			ncbLots.Enabled = ncbLots_1.Enabled = false;
			// Derives both rows' rates from the pips just set, and their P/L through calcDollars.
			ncbPips_TextChanged(null, null);
			ncbPips_1_TextChanged(null, null);
		}

      /// <summary>
      /// Collects every broker order whose OrderId equals _orderReference. One match loads as
      /// Single, two as OCO or If Then, three as If Then OCO. Matches fill the main row, row 1 and
      /// row 2 in the broker's listing order. With no match the controls keep InitEditOrder's
      /// defaults.
      /// </summary>
      private void UploadOrder()
		{
			List<Common.Order> Orders = new List<Common.Order>();
			foreach (Common.Order tmpOrder in this._broker.Orders)
			{
				if (_orderReference == tmpOrder.OrderId)
				{
					// A single ASSP leg puts the whole edit in ASSP mode.
					_assp |= tmpOrder.ASSP;
					Orders.Add(tmpOrder);
				}
			}

			if (Orders.Count > 0)
			{
				currentInstrument = (Common.Instrument)Orders[0].Instrument;
				decimal inc = 0.1M / currentInstrument.Point;
				this.ncbOrderRate.DecimalPlaces = ncbOrderRate_1.DecimalPlaces
				                                = ncbOrderRate_2.DecimalPlaces
				                                = currentInstrument.DecimalPlaces;
				// Non-ASSP edits keep their order type fixed; ASSP edits may switch between Single
				// and OCO.
				this.ddlOrderType.Enabled = _assp;
				this.ddlCurrencyPair.SelectedItem = Orders[0].Instrument.Symbol;
				this.ddlCurrencyPair.Enabled = false;

				// ASSP edits take _avPrice from the matching open position and take no price
				// subscription. Other edits subscribe so their rows follow ticks.
				if (_assp == true)
				{
					foreach (Common.OpenPosition position in this._broker.OpenPositions)
					{
						if (position.Instrument.Symbol == currentInstrument.Symbol)
						{
							this.ddlOrderBasis.Items[(int)AddInFramework.OrderBasis.Stop] = "Stop Loss";
							this.ddlOrderBasis_1.Items[(int)AddInFramework.OrderBasis.Stop] = "Stop Loss";
							this._avPrice = position.AvPrice;
							break;
						}
					}
				}
				else
					currentInstrument.PriceChanged += new AddInFramework.PriceChangedEventHandler(currentInstrument_OnPriceChanged);

				this.ddlExpires.SelectedIndex = (int)Orders[0].Expiry;
				this.ddlBuySell.SelectedIndex = (int)Orders[0].BuySell;
				this.ncbLots.Value = Math.Abs(Orders[0].Lots) / currentInstrument.LotSize;
				this.ddlOrderBasis.SelectedIndex = (int)Orders[0].OrderBasis;
				// The stored rate is written silently, then ncbOrderRate_TextChanged derives pips
				// (and P/L in ASSP mode) and sets ChangePips[0], so ticks keep that rate fixed.
				this._ncbOrderRate(Orders[0].Price);
				this.ncbOrderRate.Increment = inc;

				ncbOrderRate_TextChanged(null, null);

				switch (Orders.Count)
				{
					case 1:
						this.ddlOrderType.SelectedIndex = (int)AddInFramework.ForexOrderType.Single;
						// An ASSP single order gets a prefilled opposite leg in row 1: the other
						// basis with default pips, negated for Buy. Example: a Sell Stop main row
						// gives row 1 a Limit at +30 pips; for Buy it is -30.
						if (_assp == true)
						{
							this.ddlBuySell_1.SelectedIndex = this.ddlBuySell.SelectedIndex;
							if (this.ddlOrderBasis.SelectedIndex == (int)AddInFramework.OrderBasis.Limit)
							{
								ddlOrderBasis_1.SelectedIndex = (int)AddInFramework.OrderBasis.Stop;
								_ncbPips_1(DefaultStop);
							}
							else
							{
								ddlOrderBasis_1.SelectedIndex = (int)AddInFramework.OrderBasis.Limit;
								_ncbPips_1(DefaultLimit);
							}

							if (this.ddlBuySell.SelectedIndex == (int)AddInFramework.BuySellMode.Buy)
								this.ncbPips_1.Value *= -1;

							this.ddlExpires.Enabled = false;
							this.ddlBuySell.Enabled = this.ddlBuySell_1.Enabled = false;
							this.ncbLots.Enabled = this.ncbLots_1.Enabled = false;
							this.ddlOrderBasis_1.Enabled = false;
							this.ncbPips_1_TextChanged(null, null);
						}
						break;
					// Row 1's base price depends on whether the type is OCO, so ddlOrderType is
					// set before ncbOrderRate_1_TextChanged derives the pips below.
					case 2:
						this.ddlBuySell_1.SelectedIndex = (int)Orders[1].BuySell;
						this._ncbOrderRate_1(Orders[1].Price);
						this.ncbOrderRate_1.Increment = inc;
						this.ddlOrderBasis_1.SelectedIndex = (int)Orders[1].OrderBasis;
						ncbLots_1.Value = Math.Abs(Orders[1].Lots) / currentInstrument.LotSize;
						if (_assp == false)
						{
							if (Orders[0].OrderType == AddInFramework.ForexOrderType.OCO)
								ddlOrderType.SelectedIndex = (int)AddInFramework.ForexOrderType.OCO;
							else
								ddlOrderType.SelectedIndex = (int)AddInFramework.ForexOrderType.IfThen;
						}
						else
						{
							this.ddlOrderType.SelectedIndex = (int)AddInFramework.ForexOrderType.OCO;
							this.ddlExpires.Enabled = false;
							this.ddlBuySell.Enabled = this.ddlBuySell_1.Enabled = false;
							this.ncbLots.Enabled = this.ncbLots_1.Enabled = false;
							this.ddlOrderBasis_1.Enabled = false;
						}

						this.ncbOrderRate_1_TextChanged(null, null);
						break;
					// Rows 1 and 2 are both measured from the main rate, which was already set
					// above.
					case 3:
						this.ddlBuySell_1.SelectedIndex = (int)Orders[1].BuySell;
						this.ncbLots_1.Value = Math.Abs(Orders[1].Lots) / currentInstrument.LotSize;
						this.ddlOrderBasis_1.SelectedIndex = (int)Orders[1].OrderBasis;
						this._ncbOrderRate_1(Orders[1].Price);
						this.ncbOrderRate_1.Increment = inc;

						this.ddlBuySell_2.SelectedIndex = (int)Orders[2].BuySell;
						this.ncbLots_2.Value = Math.Abs(Orders[2].Lots) / currentInstrument.LotSize;
						this.ddlOrderBasis_2.SelectedIndex = (int)Orders[2].OrderBasis;
						this._ncbOrderRate_2(Orders[2].Price);
						this.ncbOrderRate_2.Increment = inc;

						this.ddlOrderType.SelectedIndex = (int)AddInFramework.ForexOrderType.IfThenOCO;
						this.ncbOrderRate_1_TextChanged(null, null);
						this.ncbOrderRate_2_TextChanged(null, null);
						break;
				}
			}
		}

      /// <summary>
      /// Switches the form to the selected pair. It moves the price subscription and sets rate
      /// steps to a tenth of a pip. It resets all lots to 1 within 1 to MaxLotCount and refills
      /// each row with default pips.
      /// </summary>
      private void ddlCurrencyPair_SelectedIndexChanged(object sender, EventArgs e)
		{
      // On the first call currentInstrument is still null, and the empty catch absorbs the
      // resulting exception.
      try
      {
        currentInstrument.PriceChanged -=
          new AddInFramework.PriceChangedEventHandler(currentInstrument_OnPriceChanged);
      }
      catch
      {
      }
			// Subscribing after the removal above leaves the live subscription on the newly
			// selected instrument.
			this.currentInstrument = (Common.Instrument)this._broker.GetInstrument(this.ddlCurrencyPair.SelectedItem.ToString()); currentInstrument.PriceChanged += new AddInFramework.PriceChangedEventHandler(currentInstrument_OnPriceChanged);
			ncbOrderRate.Increment = 0.1M / currentInstrument.Point;
			ncbOrderRate_1.Increment = 0.1M / currentInstrument.Point;
			ncbOrderRate_2.Increment = 0.1M / currentInstrument.Point;
			// Value becomes 1 before Minimum becomes 1, so the value is already inside the
			// narrowed range.
			this.ncbLots.Value =  this.ncbLots.Increment = this.ncbLots_1.Value =  this.ncbLots_1.Increment = this.ncbLots_2.Value =  this.ncbLots_2.Increment = 1;
			this.ncbLots.Minimum = this.ncbLots_1.Minimum = this.ncbLots_2.Minimum = 1;
			this.ncbLots.Maximum = this.ncbLots_1.Maximum = this.ncbLots_2.Maximum = currentInstrument.MaxLotCount;
			ncbOrderRate.DecimalPlaces = ncbOrderRate_1.DecimalPlaces = ncbOrderRate_2.DecimalPlaces = currentInstrument.DecimalPlaces;

			// All three rows are reset even when hidden, so switching the order type later finds
			// them filled.
			OrderParamsChanged(null, null);
			OrderParamsChanged_1(null, null);
			OrderParamsChanged_2(null, null);
		}

      /// <summary>
      /// Applies preset sides and bases for the chosen type. With handlers attached, each changed
      /// selection fires its row's reset to default pips. Invalidate makes OnPaint show the rows
      /// this type uses. Exceptions are discarded.
      /// </summary>
      private void ddlOrderType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				switch (this.ddlOrderType.SelectedIndex)
				{
					case (int)AddInFramework.ForexOrderType.Single:
						// ASSP keeps the side set by the position and only makes the main basis
						// Stop; ddlOrderBasis_SelectedIndexChanged then turns row 1 into the
						// Limit.
						if (_assp)
						{
							this.ddlOrderBasis.SelectedIndex = (int)AddInFramework.OrderBasis.Stop;
						}
						else
						{
							this.ddlBuySell.SelectedIndex = (int)AddInFramework.BuySellMode.Buy;
							this.ddlOrderBasis.SelectedIndex = (int)AddInFramework.OrderBasis.Limit;
						}
						break;
					case (int)AddInFramework.ForexOrderType.OCO /* OneCancelsOther */:
						if (_assp)
						{
							this.ddlOrderBasis.SelectedIndex = (int)AddInFramework.OrderBasis.Stop;
							// Row 1 copies the main lot count, since its own lots field is
							// disabled for ASSP orders.
							this.ncbLots_1.Value = this.ncbLots.Value;
						}
						else
						{
							this.ddlBuySell.SelectedIndex = (int)AddInFramework.BuySellMode.Buy;
							this.ddlOrderBasis.SelectedIndex = (int)AddInFramework.OrderBasis.Limit;
							this.ddlBuySell_1.SelectedIndex = (int)AddInFramework.BuySellMode.Buy;
							this.ddlOrderBasis_1.SelectedIndex = (int)AddInFramework.OrderBasis.Stop;
						}

						break;
					// If Then and If Then OCO: main Buy Limit, row 1 Sell Stop, row 2 Sell Limit.
					default:
						this.ddlBuySell.SelectedIndex = (int)AddInFramework.BuySellMode.Buy;
						this.ddlBuySell_1.SelectedIndex = (int)AddInFramework.BuySellMode.Sell;
						this.ddlBuySell_2.SelectedIndex = (int)AddInFramework.BuySellMode.Sell;

						this.ddlOrderBasis.SelectedIndex = (int)AddInFramework.OrderBasis.Limit;
						this.ddlOrderBasis_1.SelectedIndex = (int)AddInFramework.OrderBasis.Stop;
						this.ddlOrderBasis_2.SelectedIndex = (int)AddInFramework.OrderBasis.Limit;
						break;
				}
				this.Invalidate();
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Resets the main row to the default pip distance for its basis and side, then derives the
		/// rate. Limit takes DefaultLimit (30) and Stop takes DefaultStop (-30), negated for Buy.
		/// So Buy Limit is -30, Buy Stop +30, Sell Limit +30 and Sell Stop -30.
		/// </summary>
		private void OrderParamsChanged(object sender, EventArgs e)
		{
			// A tick arriving during the reset is skipped by currentInstrument_OnPriceChanged; the
			// counter lets resets nest.
			stopRate++;
			decimal defaultPips = ddlOrderBasis.SelectedIndex == (int)AddInFramework.OrderBasis.Limit ? DefaultLimit : DefaultStop;
			if (ddlBuySell.SelectedIndex == (int)AddInFramework.BuySellMode.Buy)
				defaultPips *= -1;
			_ncbPips(defaultPips);
			ncbPips_TextChanged(null, null);
			// Set after ncbPips_TextChanged has cleared it, so after a reset the main row holds
			// its rate on ticks and its pips follow the market.
			ChangePips[0] = true;
			stopRate--;
		}
		private void OrderParamsChanged_1(object sender, EventArgs e)
		{
			stopRate++;
			decimal defaultPips = ddlOrderBasis_1.SelectedIndex == (int)AddInFramework.OrderBasis.Limit ? DefaultLimit : DefaultStop;
			if (ddlBuySell_1.SelectedIndex ==  (int)AddInFramework.BuySellMode.Buy)
				defaultPips *= -1;
			_ncbPips_1(defaultPips);
			ncbPips_1_TextChanged(null, null);
			// Rows 1 and 2 end a reset holding their pips, so later ticks move their rates.
			ChangePips[1] = false;
			stopRate--;
		}
		private void OrderParamsChanged_2(object sender, EventArgs e)
		{
			stopRate++;
			decimal defaultPips = ddlOrderBasis_2.SelectedIndex == (int)AddInFramework.OrderBasis.Limit ? DefaultLimit : DefaultStop;
			if (ddlBuySell_2.SelectedIndex == (int)AddInFramework.BuySellMode.Buy )
				defaultPips *= -1;
			_ncbPips_2(defaultPips);
			ncbPips_2_TextChanged(null, null);
			ChangePips[2] = false;
			stopRate--;
		}

      #region Forex.com Methods

      /// <summary>
      /// Adds a pip offset to a price, with Point taken as pips per unit of price. At Point 10000,
      /// base 1.2500 and 30 pips give 1.2530.
      /// </summary>
      private decimal calcRate(decimal basePrice, decimal pips)
		{
			return basePrice + (pips / currentInstrument.Point);
		}
		/// <summary>
		/// Inverse of calcRate: (1.2530 - 1.2500) × 10000 gives 30 pips, and a price below the base
		/// gives negative pips.
		/// </summary>
		private decimal calcPips(decimal basePrice, decimal price)
		{
			return (price - basePrice) * currentInstrument.Point;
		}
		/// <summary>
		/// Profit/loss of the main row's lots at price relative to _avPrice, with Buy counted
		/// negative. Sell 2 lots at LotSize 100000 gives 200000 units (Buy -200000). With _avPrice
		/// 1.2500 and price 1.2530, a Sell yields 0.0030 × 200000 × USDPipValue(true).
		/// </summary>
		private decimal calcDollars(decimal price)
		{
			decimal Lots = this.ncbLots.Value * currentInstrument.LotSize;
			if (ddlBuySell.SelectedIndex == (int)AddInFramework.BuySellMode.Buy)
				Lots *= -1;
			return (price - this._avPrice) * Lots * currentInstrument.USDPipValue(Lots > 0 ? true : false);
		}
		/// <summary>
		/// Inverse of calcDollars: divides the amount by signed units times USDPipValue and adds
		/// _avPrice, using the same sign rule for Buy.
		/// </summary>
		private decimal calcRateByDollars(decimal dollars)
		{
			decimal Lots = this.ncbLots.Value * currentInstrument.LotSize;
			if (ddlBuySell.SelectedIndex == (int)AddInFramework.BuySellMode.Buy)
				Lots *= -1;
			return dollars / (Lots * currentInstrument.USDPipValue(Lots > 0 ? true : false)) + this._avPrice;
		}

		/// <summary>
		/// In ASSP mode row 1's basis is kept opposite the main row's, and that change fires
		/// OrderParamsChanged_1 once handlers are attached. The main row is then reset to its
		/// default pips.
		/// </summary>
		private void ddlOrderBasis_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_assp == true)
				ddlOrderBasis_1.SelectedIndex = (ddlOrderBasis.SelectedIndex == (int)AddInFramework.OrderBasis.Limit) ? (int)AddInFramework.OrderBasis.Stop : (int)AddInFramework.OrderBasis.Limit;

			OrderParamsChanged(null, null);
		}

		#endregion
      #endregion

		#region User Interface
		protected static Point LocationOffset(Point zero, int dx, int dy)
		{
			return new Point(zero.X + dx, zero.Y + dy);
		}
		/// <summary>
		/// Re-lays out every row on each paint, overriding the designer positions. Columns sit 106
		/// px apart, each label 18 px above its input, and rows 46 px apart. Fields of rows the
		/// type does not use are hidden.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Point PointZero = new Point(0, 0);
			lblCurrencyPair.Location = LocationOffset(PointZero, 4, 8);
			ddlCurrencyPair.Location = LocationOffset(PointZero, 86, 5);
			lblOrderType.Location = LocationOffset(PointZero, 192, 8);
			ddlOrderType.Location = LocationOffset(PointZero, 258, 5);
			lblASSP.Location = LocationOffset(PointZero, 398, 8);
			lblExpires.Location = LocationOffset(PointZero, 524, 8);
			ddlExpires.Location = LocationOffset(PointZero, 576, 5);
			picIF1.Visible = picIF2.Visible = false;
			switch (ddlOrderType.SelectedIndex)
			{
				case (int)AddInFramework.ForexOrderType.Single:
					// Non-ASSP single rows start at x 60; ASSP rows start at x 6, leaving room for
					// the P/L column at +530.
					PointZero = (!_assp) ? new Point(60, 40) : new Point(6, 40);
					lblBuySell.Visible = true;
					lblBuySell.Location = PointZero;
					ddlBuySell.Visible = true;
					ddlBuySell.Location = LocationOffset(PointZero, 0, 18);
					lblLots.Visible = true;
					lblLots.Location = LocationOffset(PointZero, 106, 0);
					ncbLots.Visible = true;
					ncbLots.Location = LocationOffset(PointZero, 106, 18);
					lblOrderBasis.Visible = true;
					lblOrderBasis.Location = LocationOffset(PointZero, 212, 0);
					ddlOrderBasis.Visible = true;
					ddlOrderBasis.Location = LocationOffset(PointZero, 212, 18);
					lblOrderRate.Visible = true;
					lblOrderRate.Location = LocationOffset(PointZero, 318, 0);
					ncbOrderRate.Visible = true;
					ncbOrderRate.Location = LocationOffset(PointZero, 318, 18);
					lblPips.Visible = true;
					lblPips.Location = LocationOffset(PointZero, 424, 0);
					ncbPips.Visible = true;
					ncbPips.Location = LocationOffset(PointZero, 424, 18);

					if (_assp == true)
					{
						lblDollars.Visible = true;
						lblDollars.Location = LocationOffset(PointZero, 530, 0);
						ncbDollars.Visible = true;
						ncbDollars.Location = LocationOffset(PointZero, 530, 18);
					}
					else
					{
						lblDollars.Visible = false;
						ncbDollars.Visible = false;
					}

					lblBuySell_1.Visible = false;
					ddlBuySell_1.Visible = false;
					lblLots_1.Visible = false;
					ncbLots_1.Visible = false;
					lblOrderBasis_1.Visible = false;
					ddlOrderBasis_1.Visible = false;
					lblOrderRate_1.Visible = false;
					ncbOrderRate_1.Visible = false;
					lblPips_1.Visible = false;
					ncbPips_1.Visible = false;
					lblDollars_1.Visible = false;
					ncbDollars_1.Visible = false;

					lblBuySell_2.Visible = false;
					ddlBuySell_2.Visible = false;
					lblLots_2.Visible = false;
					ncbLots_2.Visible = false;
					lblOrderBasis_2.Visible = false;
					ddlOrderBasis_2.Visible = false;
					ncbOrderRate_2.Visible = false;
					lblOrderRate_2.Visible = false;
					lblPips_2.Visible = false;
					ncbPips_2.Visible = false;
					break;
				case (int)AddInFramework.ForexOrderType.OCO:
				case (int)AddInFramework.ForexOrderType.IfThen:
					// OCO starts at (60,20). If Then starts at (30,20) and shows picIF1 beside the
					// rows. ASSP uses (6,20).
					if (!_assp)
					{
						if (ddlOrderType.SelectedIndex == (int)AddInFramework.ForexOrderType.OCO)
							PointZero = new Point(60, 20);
						else
						{
							PointZero = new Point(30, 20);
							picIF1.Visible = true;
							picIF1.Location = LocationOffset(PointZero, 10, 40);
						}
					}
					else
						PointZero = new Point(6, 20);

					lblBuySell.Visible = true;
					lblBuySell.Location = PointZero;
					ddlBuySell.Visible = true;
					ddlBuySell.Location = LocationOffset(PointZero, 0, 18);
					lblLots.Visible = true;
					lblLots.Location = LocationOffset(PointZero, 106, 0);
					ncbLots.Visible = true;
					ncbLots.Location = LocationOffset(PointZero, 106, 18);
					lblOrderBasis.Visible = true;
					lblOrderBasis.Location = LocationOffset(PointZero, 212, 0);
					ddlOrderBasis.Visible = true;
					ddlOrderBasis.Location = LocationOffset(PointZero, 212, 18);
					lblOrderRate.Visible = true;
					lblOrderRate.Location = LocationOffset(PointZero, 318, 0);
					ncbOrderRate.Visible = true;
					ncbOrderRate.Location = LocationOffset(PointZero, 318, 18);
					lblPips.Visible = true;
					lblPips.Location = LocationOffset(PointZero, 424, 0);
					ncbPips.Visible = true;
					ncbPips.Location = LocationOffset(PointZero, 424, 18);

					if (_assp == true)
					{
						lblDollars.Visible = true;
						lblDollars.Location = LocationOffset(PointZero, 530, 0);
						ncbDollars.Visible = true;
						ncbDollars.Location = LocationOffset(PointZero, 530, 18);
					}
					else
					{
						lblDollars.Visible = false;
						ncbDollars.Visible = false;
					}

					// Row 1 sits 46 px below the main row; for If Then it is also indented 60 px
					// past picIF1.
					PointZero.Offset(0, 46);
					if (ddlOrderType.SelectedIndex == (int)AddInFramework.ForexOrderType.IfThen)
						PointZero.Offset(60, 0);

					lblBuySell_1.Visible = true;
					lblBuySell_1.Location = PointZero;
					ddlBuySell_1.Visible = true;
					ddlBuySell_1.Location = LocationOffset(PointZero, 0, 18);
					lblLots_1.Visible = true;
					lblLots_1.Location = LocationOffset(PointZero, 106, 0);
					ncbLots_1.Visible = true;
					ncbLots_1.Location = LocationOffset(PointZero, 106, 18);
					lblOrderBasis_1.Visible = true;
					lblOrderBasis_1.Location = LocationOffset(PointZero, 212, 0);
					ddlOrderBasis_1.Visible = true;
					ddlOrderBasis_1.Location = LocationOffset(PointZero, 212, 18);
					lblOrderRate_1.Visible = true;
					lblOrderRate_1.Location = LocationOffset(PointZero, 318, 0);
					ncbOrderRate_1.Visible = true;
					ncbOrderRate_1.Location = LocationOffset(PointZero, 318, 18);
					lblPips_1.Visible = true;
					lblPips_1.Location = LocationOffset(PointZero, 424, 0);
					ncbPips_1.Visible = true;
					ncbPips_1.Location = LocationOffset(PointZero, 424, 18);

					if (_assp == true)
					{
						lblDollars_1.Visible = true;
						lblDollars_1.Location = LocationOffset(PointZero, 530, 0);
						ncbDollars_1.Visible = true;
						ncbDollars_1.Location = LocationOffset(PointZero, 530, 18);
					}
					else
					{
						lblDollars_1.Visible = false;
						ncbDollars_1.Visible = false;
					}

					lblBuySell_2.Visible = false;
					ddlBuySell_2.Visible = false;
					lblLots_2.Visible = false;
					ncbLots_2.Visible = false;
					lblOrderBasis_2.Visible = false;
					ddlOrderBasis_2.Visible = false;
					lblOrderRate_2.Visible = false;
					ncbOrderRate_2.Visible = false;
					lblPips_2.Visible = false;
					ncbPips_2.Visible = false;
					break;
				case (int)AddInFramework.ForexOrderType.IfThenOCO:
					PointZero = new Point(30, 2);
					picIF1.Visible = true;
					picIF1.Location = LocationOffset(PointZero, 10, 40);
					picIF2.Visible = true;
					picIF2.Location = LocationOffset(PointZero, 10, 70);
					lblBuySell.Visible = true;
					lblBuySell.Location = PointZero;
					ddlBuySell.Visible = true;
					ddlBuySell.Location = LocationOffset(PointZero, 0, 18);
					lblLots.Visible = true;
					lblLots.Location = LocationOffset(PointZero, 106, 0);
					ncbLots.Visible = true;
					ncbLots.Location = LocationOffset(PointZero, 106, 18);
					lblOrderBasis.Visible = true;
					lblOrderBasis.Location = LocationOffset(PointZero, 212, 0);
					ddlOrderBasis.Visible = true;
					ddlOrderBasis.Location = LocationOffset(PointZero, 212, 18);
					lblOrderRate.Visible = true;
					lblOrderRate.Location = LocationOffset(PointZero, 318, 0);
					ncbOrderRate.Visible = true;
					ncbOrderRate.Location = LocationOffset(PointZero, 318, 18);
					lblPips.Visible = true;
					lblPips.Location = LocationOffset(PointZero, 424, 0);
					ncbPips.Visible = true;
					ncbPips.Location = LocationOffset(PointZero, 424, 18);

					// Row 1 is indented 60 px and row 2 keeps that indent 46 px lower; this layout
					// shows no P/L fields.
					PointZero.Offset(60, 46);
					lblBuySell_1.Visible = true;
					lblBuySell_1.Location = PointZero;
					ddlBuySell_1.Visible = true;
					ddlBuySell_1.Location = LocationOffset(PointZero, 0, 18);
					lblLots_1.Visible = true;
					lblLots_1.Location = LocationOffset(PointZero, 106, 0);
					ncbLots_1.Visible = true;
					ncbLots_1.Location = LocationOffset(PointZero, 106, 18);
					lblOrderBasis_1.Visible = true;
					lblOrderBasis_1.Location = LocationOffset(PointZero, 212, 0);
					ddlOrderBasis_1.Visible = true;
					ddlOrderBasis_1.Location = LocationOffset(PointZero, 212, 18);
					lblOrderRate_1.Visible = true;
					lblOrderRate_1.Location = LocationOffset(PointZero, 318, 0);
					ncbOrderRate_1.Visible = true;
					ncbOrderRate_1.Location = LocationOffset(PointZero, 318, 18);
					lblPips_1.Visible = true;
					lblPips_1.Location = LocationOffset(PointZero, 424, 0);
					ncbPips_1.Visible = true;
					ncbPips_1.Location = LocationOffset(PointZero, 424, 18);

					PointZero.Offset(0, 46);
					lblBuySell_2.Visible = true;
					lblBuySell_2.Location = PointZero;
					ddlBuySell_2.Visible = true;
					ddlBuySell_2.Location = LocationOffset(PointZero, 0, 18);
					lblLots_2.Visible = true;
					lblLots_2.Location = LocationOffset(PointZero, 106, 0);
					ncbLots_2.Visible = true;
					ncbLots_2.Location = LocationOffset(PointZero, 106, 18);
					lblOrderBasis_2.Visible = true;
					lblOrderBasis_2.Location = LocationOffset(PointZero, 212, 0);
					ddlOrderBasis_2.Visible = true;
					ddlOrderBasis_2.Location = LocationOffset(PointZero, 212, 18);
					lblOrderRate_2.Visible = true;
					lblOrderRate_2.Location = LocationOffset(PointZero, 318, 0);
					ncbOrderRate_2.Visible = true;
					ncbOrderRate_2.Location = LocationOffset(PointZero, 318, 18);
					lblPips_2.Visible = true;
					lblPips_2.Location = LocationOffset(PointZero, 424, 0);
					ncbPips_2.Visible = true;
					ncbPips_2.Location = LocationOffset(PointZero, 424, 18);
					lblDollars_1.Visible = false;
					ncbDollars_1.Visible = false;
					lblDollars.Visible = false;
					ncbDollars.Visible = false;
					break;
			}
			base.OnPaint(e);
		}

		#endregion

		#region Actions

		/// <summary>
		/// The button text set by Init chooses the action: Place creates an order and any other
		/// text modifies one.
		/// </summary>
		private void btnAction_Click(object sender, EventArgs e)
		{
			if (btnAction.Text == "Place")
				PlaceOrder();
			else
				ModifyOrder();
		}

		/// <summary>
		/// Reads the rows the selected type uses, multiplies lots by LotSize (2 lots at 100000 send
		/// 200000) and calls the matching broker method. Failure, from the response or an
		/// exception, shows a warning and keeps the control open. Success shows a message and
		/// raises OnClose.
		/// </summary>
		private void PlaceOrder()
		{
			Common.ActionResponse response = new Common.ActionResponse();
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				string Symbol = this.ddlCurrencyPair.SelectedItem.ToString();
				AddInFramework.ExpiryType ExpiryType = (AddInFramework.ExpiryType)this.ddlExpires.SelectedIndex;
				AddInFramework.BuySellMode BuySell;
				decimal Lots, Rate;
				AddInFramework.OrderBasis OrderBasis;

				AddInFramework.BuySellMode BuySell_1, BuySell_2;
				decimal Lots_1, Rate_1, Lots_2, Rate_2;
				AddInFramework.OrderBasis OrderBasis_1, OrderBasis_2;
				switch (this.ddlOrderType.SelectedIndex)
				{
					case (int)AddInFramework.ForexOrderType.Single:
						BuySell = (AddInFramework.BuySellMode)this.ddlBuySell.SelectedIndex;
						Lots = this.ncbLots.Value * currentInstrument.LotSize;
						Rate = ncbOrderRate.Value;
						OrderBasis = (AddInFramework.OrderBasis)this.ddlOrderBasis.SelectedIndex;

						if (this._assp == true)
							response = (Common.ActionResponse)_broker.PlaceSingleASSPOrder(Symbol, Rate, OrderBasis);
						else
							response = (Common.ActionResponse)_broker.PlaceSingleOrder(
								Symbol,
								ExpiryType,
								BuySell,
								Lots,
								Rate,
								OrderBasis
							);
						break;
					case (int)AddInFramework.ForexOrderType.OCO:
						BuySell = (AddInFramework.BuySellMode)this.ddlBuySell.SelectedIndex;
						Lots = this.ncbLots.Value * currentInstrument.LotSize;
						Rate = ncbOrderRate.Value;
						OrderBasis = (AddInFramework.OrderBasis)this.ddlOrderBasis.SelectedIndex;
						BuySell_1 = (AddInFramework.BuySellMode)this.ddlBuySell_1.SelectedIndex;
						Lots_1 = this.ncbLots_1.Value * currentInstrument.LotSize;
						Rate_1 = this.ncbOrderRate_1.Value;
						OrderBasis_1 = (AddInFramework.OrderBasis)this.ddlOrderBasis_1.SelectedIndex;
						// ASSP OCO is sent as a limit and a stop-loss rate chosen by basis, not by
						// row. A main Stop at 1.2470 with a row-1 Limit at 1.2530 sends LimitRate
						// 1.2530 and StopLossRate 1.2470.
						if (this._assp == true)
						{
							decimal LimitRate, StopLossRate;
							if (this.ddlOrderBasis.SelectedIndex == (int)AddInFramework.OrderBasis.Limit)
							{
								LimitRate = Rate;
								StopLossRate = Rate_1;
							}
							else
							{
								StopLossRate = Rate;
								LimitRate = Rate_1;
							}

							response = (Common.ActionResponse)_broker.PlaceOCOASSPOrder(Symbol, LimitRate, StopLossRate);
						}
						else
							response = (Common.ActionResponse)_broker.PlaceOCOOrder(
								Symbol,
								ExpiryType,
								BuySell,
								Lots,
								Rate,
								OrderBasis,
								BuySell_1,
								Lots_1,
								Rate_1,
								OrderBasis_1
							);
						break;
					case (int)AddInFramework.ForexOrderType.IfThen:
						BuySell = (AddInFramework.BuySellMode)this.ddlBuySell.SelectedIndex;
						Lots = this.ncbLots.Value * currentInstrument.LotSize;
						Rate = ncbOrderRate.Value;
						OrderBasis = (AddInFramework.OrderBasis)this.ddlOrderBasis.SelectedIndex;
						BuySell_1 = (AddInFramework.BuySellMode)this.ddlBuySell_1.SelectedIndex;
						Lots_1 = this.ncbLots_1.Value * currentInstrument.LotSize;
						Rate_1 = this.ncbOrderRate_1.Value;
						OrderBasis_1 = (AddInFramework.OrderBasis)this.ddlOrderBasis_1.SelectedIndex;
						response = (Common.ActionResponse)_broker.PlaceIfThenOrder(
								Symbol,
								ExpiryType,
								BuySell,
								Lots,
								Rate,
								OrderBasis,
								BuySell_1,
								Lots_1,
								Rate_1,
								OrderBasis_1
							);
						break;
					case (int)AddInFramework.ForexOrderType.IfThenOCO:
						BuySell = (AddInFramework.BuySellMode)this.ddlBuySell.SelectedIndex;
						Lots = this.ncbLots.Value * currentInstrument.LotSize;
						Rate = ncbOrderRate.Value;
						OrderBasis = (AddInFramework.OrderBasis)this.ddlOrderBasis.SelectedIndex;
						BuySell_1 = (AddInFramework.BuySellMode)this.ddlBuySell_1.SelectedIndex;
						Lots_1 = this.ncbLots_1.Value * currentInstrument.LotSize;
						Rate_1 = this.ncbOrderRate_1.Value;
						OrderBasis_1 = (AddInFramework.OrderBasis)this.ddlOrderBasis_1.SelectedIndex;
						BuySell_2 = (AddInFramework.BuySellMode)this.ddlBuySell_2.SelectedIndex;
						Lots_2 = this.ncbLots_2.Value * currentInstrument.LotSize;
						Rate_2 = this.ncbOrderRate_2.Value;
						OrderBasis_2 = (AddInFramework.OrderBasis)this.ddlOrderBasis_2.SelectedIndex;
						response = (Common.ActionResponse)_broker.PlaceIfThenOCOOrder(
								Symbol,
								ExpiryType,
								BuySell,
								Lots,
								Rate,
								OrderBasis,
								BuySell_1,
								Lots_1,
								Rate_1,
								OrderBasis_1,
								BuySell_2,
								Lots_2,
								Rate_2,
								OrderBasis_2
							);
						break;
					// A selection outside the four handled types becomes a failed response, so the
					// warning path runs.
					default:
						response.Success = false;
						response.Message = "Unsupported order type.";
						break;
				}
				Cursor.Current = Cursors.Default;

				if (!response.Success)
					MessageBox.Show(response.Message, "Place order", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				else
				{
					MessageBox.Show("Order placed", "Place order", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					// Closing goes through btnClose_Click, so the same OnClose event fires as for
					// the Close button.
					btnClose_Click(null, null);
				}
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message, "Place order", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Mirrors PlaceOrder but identifies the order by _orderReference instead of the symbol.
		/// Init has resolved that reference to an order id on every path that labels the button
		/// Modify.
		/// </summary>
		private void ModifyOrder()
		{
			Common.ActionResponse response = new Common.ActionResponse();
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				AddInFramework.ExpiryType ExpiryType = (AddInFramework.ExpiryType)this.ddlExpires.SelectedIndex;
				AddInFramework.BuySellMode BuySell;
				decimal Lots, Rate;
				AddInFramework.OrderBasis OrderBasis;

				AddInFramework.BuySellMode BuySell_1, BuySell_2;
				decimal Lots_1, Rate_1, Lots_2, Rate_2;
				AddInFramework.OrderBasis OrderBasis_1, OrderBasis_2;

				switch (this.ddlOrderType.SelectedIndex)
				{
					case (int)AddInFramework.ForexOrderType.Single:
						BuySell = (AddInFramework.BuySellMode)this.ddlBuySell.SelectedIndex;
						Lots = this.ncbLots.Value * currentInstrument.LotSize;
						Rate = ncbOrderRate.Value;
						OrderBasis = (AddInFramework.OrderBasis)this.ddlOrderBasis.SelectedIndex;

						// ASSP single modification sends only the reference, rate and basis.
						if (this._assp == true)
							response = (Common.ActionResponse)_broker.ModifySingleASSPOrder(this._orderReference, Rate, OrderBasis);
						else
							response = (Common.ActionResponse)_broker.ModifySingleOrder(
								this._orderReference,
								ExpiryType,
								BuySell,
								Lots,
								Rate,
								OrderBasis);
						break;
					case (int)AddInFramework.ForexOrderType.OCO:
						BuySell = (AddInFramework.BuySellMode)this.ddlBuySell.SelectedIndex;
						Lots = this.ncbLots.Value * currentInstrument.LotSize;
						Rate = ncbOrderRate.Value;
						OrderBasis = (AddInFramework.OrderBasis)this.ddlOrderBasis.SelectedIndex;

						BuySell_1 = (AddInFramework.BuySellMode)this.ddlBuySell_1.SelectedIndex;
						Lots_1 = this.ncbLots_1.Value * currentInstrument.LotSize;
						Rate_1 = this.ncbOrderRate_1.Value;
						OrderBasis_1 = (AddInFramework.OrderBasis)this.ddlOrderBasis_1.SelectedIndex;
						if (this._assp == true)
						{
							decimal LimitRate, StopLossRate;
							if (this.ddlOrderBasis.SelectedIndex == (int)AddInFramework.OrderBasis.Limit)
							{
								LimitRate = Rate;
								StopLossRate = Rate_1;
							}
							else
							{
								StopLossRate = Rate;
								LimitRate = Rate_1;
							}

							response = (Common.ActionResponse)_broker.ModifyOCOASSPOrder(this._orderReference, LimitRate, StopLossRate);
						}
						else
							response = (Common.ActionResponse)_broker.ModifyOCOOrder(
								this._orderReference,
								ExpiryType,
								BuySell,
								Lots,
								Rate,
								OrderBasis,
								BuySell_1,
								Lots_1,
								Rate_1,
								OrderBasis_1
							);
						break;
					case (int)AddInFramework.ForexOrderType.IfThen:
						BuySell = (AddInFramework.BuySellMode)this.ddlBuySell.SelectedIndex;
						Lots = this.ncbLots.Value * currentInstrument.LotSize;
						Rate = ncbOrderRate.Value;
						OrderBasis = (AddInFramework.OrderBasis)this.ddlOrderBasis.SelectedIndex;
						BuySell_1 = (AddInFramework.BuySellMode)this.ddlBuySell_1.SelectedIndex;
						Lots_1 = this.ncbLots_1.Value * currentInstrument.LotSize;
						Rate_1 = this.ncbOrderRate_1.Value;
						OrderBasis_1 = (AddInFramework.OrderBasis)this.ddlOrderBasis_1.SelectedIndex;
						response = (Common.ActionResponse)_broker.ModifyIfThenOrder(
								this._orderReference,
								ExpiryType,
								BuySell,
								Lots,
								Rate,
								OrderBasis,
								BuySell_1,
								Lots_1,
								Rate_1,
								OrderBasis_1
							);
						break;
					case (int)AddInFramework.ForexOrderType.IfThenOCO:
						BuySell = (AddInFramework.BuySellMode)this.ddlBuySell.SelectedIndex;
						Lots = this.ncbLots.Value * currentInstrument.LotSize;
						Rate = ncbOrderRate.Value;
						OrderBasis = (AddInFramework.OrderBasis)this.ddlOrderBasis.SelectedIndex;
						BuySell_1 = (AddInFramework.BuySellMode)this.ddlBuySell_1.SelectedIndex;
						Lots_1 = this.ncbLots_1.Value * currentInstrument.LotSize;
						Rate_1 = this.ncbOrderRate_1.Value;
						OrderBasis_1 = (AddInFramework.OrderBasis)this.ddlOrderBasis_1.SelectedIndex;
						BuySell_2 = (AddInFramework.BuySellMode)this.ddlBuySell_2.SelectedIndex;
						Lots_2 = this.ncbLots_2.Value * currentInstrument.LotSize;
						Rate_2 = this.ncbOrderRate_2.Value;
						OrderBasis_2 = (AddInFramework.OrderBasis)this.ddlOrderBasis_2.SelectedIndex;
						response = (Common.ActionResponse)_broker.ModifyIfThenOCOOrder(
								this._orderReference,
								ExpiryType,
								BuySell,
								Lots,
								Rate,
								OrderBasis,
								BuySell_1,
								Lots_1,
								Rate_1,
								OrderBasis_1,
								BuySell_2,
								Lots_2,
								Rate_2,
								OrderBasis_2
							);
						break;
					default:
						response.Success = false;
						response.Message = "Unsupported order type.";
						break;
				}
				Cursor.Current = Cursors.Default;

				if (!response.Success)
					MessageBox.Show(response.Message, "Modify order", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				else
				{
					MessageBox.Show("Order modified successfully", "Modify order", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					btnClose_Click(null, null);
				}
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(ex.Message, "Modify order", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// With no subscriber to OnClose, nothing happens.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			if (this.OnClose != null)
				this.OnClose(this, null);
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Compares each item with Equals and selects a match, leaving the selection unchanged when
		/// none matches. Once handlers are attached, a changed selection runs
		/// ddlCurrencyPair_SelectedIndexChanged, which moves the subscription and resets the rows.
		/// </summary>
		internal void SelectSymbol(string symbol)
		{
			foreach (object o in ddlCurrencyPair.Items)
			{
				if (o.Equals(symbol))
					ddlCurrencyPair.SelectedItem = o;
			}
		}
		#endregion

	}
}
