/*
 * Lets the user choose which pairs the logged-in account subscribes to. OnLoad fills a checked
 * list from the broker's available instruments and keeps _instruments in the same order as the
 * list items, so an item index maps straight to its instrument. The ItemCheck handler uses that
 * mapping to hold locked subscriptions checked. Save joins the checked symbols into one
 * comma-separated request and closes only on success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AddInFramework;
using SoltaTec.Common;
using SyvaZa;

namespace SoltaTec.UI
{
    internal partial class PairSettingForm : Form
    {
        private readonly Broker _broker;

        /// <summary>
        /// The pairs in the order of the list's items.
        /// </summary>
        private List<AvailableInstrument> _instruments = new List<AvailableInstrument>();

        public PairSettingForm(Broker Broker, IEnumerable<UTParameter> settings)
        {
            InitializeComponent();
            _broker = Broker;

            ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
            ThemeManager_ThemeChanged(null, null);
        }

        void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            ThemeManager.Form(this);
            ThemeManager.Button(btnSave, ButtonState.Inactive);
            ThemeManager.Button(btnCancel, ButtonState.Inactive);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Pair settings: " + _broker.LoginName;

            // If the broker call throws, the message is shown and _instruments keeps its empty
            // initial list, so the dialog still opens, with no pairs.
            try
            {
                _instruments = _broker.GetAvailableInstruments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Pair settings", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            foreach (AvailableInstrument inst in _instruments)
                lstPairs.Items.Add(inst.Symbol, inst.Subscribed);
            // The handler indexes _instruments by list position, so it is hooked only once the
            // list and _instruments hold the same items.
            lstPairs.ItemCheck += new ItemCheckEventHandler(lstPairs_ItemCheck);
        }

        private void lstPairs_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // A subscribed pair the server does not let go of stays checked.
            AvailableInstrument inst = _instruments[e.Index];
            if (inst.Subscribed && !inst.CanUnsubscribe)
                e.NewValue = CheckState.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<string> symbols = new List<string>();
            foreach (object item in lstPairs.CheckedItems)
                symbols.Add((string)item);

            Cursor.Current = Cursors.WaitCursor;
            // Example: with EURUSD and USDJPY checked the request is "EURUSD,USDJPY"; with nothing
            // checked an empty string is sent.
            ActionResponse response = _broker.SubscribeToInstruments(string.Join(",", symbols.ToArray()));
            Cursor.Current = Cursors.Default;

            if (response.Success)
                Close();
            else
                MessageBox.Show(response.Message, "Pair settings", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
