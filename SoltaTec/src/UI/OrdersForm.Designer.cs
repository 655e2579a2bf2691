namespace SoltaTec.UI
{
	partial class OrdersForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			// The theme outlives the form.
			if (disposing)
				SyvaZa.ThemeManager.ThemeChanged -= new System.EventHandler(ThemeManagerThemeChanged);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmdModifyOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.Orders = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmdShowChart = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdNewOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.cmdCancelOrder = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.Orders)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdModifyOrder
			// 
			this.cmdModifyOrder.Name = "cmdModifyOrder";
			this.cmdModifyOrder.Size = new System.Drawing.Size(185, 22);
			this.cmdModifyOrder.Text = "Modify Order ...";
			this.cmdModifyOrder.Click += new System.EventHandler(this.cmdModifyOrder_Click);
			// 
			// Orders
			// 
			this.Orders.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes;
			this.Orders.ColumnInfo = "10,1,0,0,0,85,Columns:";
			this.Orders.ContextMenuStrip = this.contextMenuStrip1;
			this.Orders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Orders.Location = new System.Drawing.Point(0, 0);
			this.Orders.Name = "Orders";
			this.Orders.Rows.DefaultSize = 17;
			this.Orders.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Columns;
			this.Orders.Size = new System.Drawing.Size(506, 153);
			this.Orders.TabIndex = 3;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cmdNewOrder,
			this.cmdModifyOrder,
			this.cmdCancelOrder,
			this.toolStripSeparator1,
			this.cmdShowChart});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(186, 120);
			// 
			// cmdShowChart
			// 
			this.cmdShowChart.Name = "cmdShowChart";
			this.cmdShowChart.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
			this.cmdShowChart.Size = new System.Drawing.Size(185, 22);
			this.cmdShowChart.Text = "Show Chart...";
			this.cmdShowChart.Click += new System.EventHandler(this.cmdShowChart_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
			// 
			// cmdNewOrder
			// 
			this.cmdNewOrder.Name = "cmdNewOrder";
			this.cmdNewOrder.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.cmdNewOrder.Size = new System.Drawing.Size(185, 22);
			this.cmdNewOrder.Text = "New Order ...";
			this.cmdNewOrder.Click += new System.EventHandler(this.cmdNewOrder_Click);
			// 
			// cmdCancelOrder
			// 
			this.cmdCancelOrder.Name = "cmdCancelOrder";
			this.cmdCancelOrder.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.cmdCancelOrder.Size = new System.Drawing.Size(185, 22);
			this.cmdCancelOrder.Text = "Cancel Order ...";
			this.cmdCancelOrder.Click += new System.EventHandler(this.cmdCancelOrder_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 200;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// OrdersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(506, 153);
			this.Controls.Add(this.Orders);
			this.KeyPreview = true;
			this.Name = "OrdersForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "OrdersForm";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrdersForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.Orders)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ToolStripMenuItem cmdModifyOrder;
		private C1.Win.C1FlexGrid.C1FlexGrid Orders;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem cmdShowChart;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem cmdNewOrder;
		private System.Windows.Forms.ToolStripMenuItem cmdCancelOrder;
		private System.Windows.Forms.Timer timer1;
	}
}
