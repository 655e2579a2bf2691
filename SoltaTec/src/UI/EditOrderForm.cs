/*
 * Hosts an EditOrderControl in a fixed, top-most dialog. The constructor initialises the control
 * with the order identifier, reference flag and broker. Once the form loads, its title shows the
 * broker's login name. The control's OnClose event disposes the control and closes the form.
 */
using System;
using System.Windows.Forms;

namespace SoltaTec.UI
{
    internal partial class EditOrderForm : Form
    {
        #region Fields (1) 

        private readonly Broker _broker;

        #endregion Fields 

        #region Constructors (1) 

        public EditOrderForm(string OrderID, bool IsReference, Broker broker)
        {
            // InitializeComponent must run first because it creates editOrderControl1, which the
            // following lines use.
            InitializeComponent();
            _broker = broker;
            editOrderControl1.Init(OrderID, IsReference, broker);
            editOrderControl1.OnClose += editOrderControl1_OnClose;  
        }

        #endregion Constructors 

        #region Overrides (1) 

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Text = "Edit order: " + _broker.LoginName;
        }

        #endregion Overrides 

        #region Event Handlers (1) 

        /// <summary>
        /// The control is disposed before Close, so nothing on it should be touched after OnClose
        /// fires.
        /// </summary>
        void editOrderControl1_OnClose(object sender, EventArgs e)
        {
            editOrderControl1.Dispose();
            this.Close();
        }

        #endregion Event Handlers 
    }
}
