/*
 * Shows a row of WLItem controls, one per instrument symbol, in a flow panel. The panel's context
 * menu has a combo of subscribed instruments that are not yet shown, and _availableInstruments is
 * the list behind that combo. Add removes a symbol from the list, OnDelete and Remove put it back,
 * and Clear reloads it from the broker. Every change goes through SetAvailableInstruments, which
 * refreshes the combo and each item. Saved symbols are added only in OnLoad, after the list
 * exists, and State saves the bounds and the symbols in panel order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyvaZa;

using SoltaTec.Common;

namespace SoltaTec.UI
{
    internal partial class TradingPanelForm : Form, AddInFramework.IUTForm, IDisposable
    {
        private readonly Broker _broker;
        private readonly Guid _GUID = Guid.NewGuid();
        private Rectangle pos;
        private bool _restored = false;
        private List<string> _availableInstruments = new List<string>();
        string[] items = new string[0];
        public TradingPanelForm(Broker Broker, IEnumerable<AddInFramework.UTParameter> settings)
        {
            InitializeComponent();
            _broker = Broker;
            // The instrument list must exist before any symbol is added, because Add removes
            // symbols from it.
            InitAvailableInstruments();
            InitWorkSpace(settings);
            // The handler is removed again in Dispose. The direct call on the next line applies
            // the current theme once.
            ThemeManager.ThemeChanged += new EventHandler(ThemeManager_ThemeChanged);
            ThemeManager_ThemeChanged(null, null);
        }

        void ThemeManager_ThemeChanged(object sender, EventArgs e)
        {
            flowLayoutPanel1.BackColor = ThemeManager.CurrentTheme.FormBackColor;
        }
        /// <summary>
        /// Reads the same keys that State writes. The bounds count as restored if any of X, Y,
        /// Width or Height is present, and any that are missing stay 0. Symbols is a comma list
        /// such as "EUR/USD,GBP/USD", and a non-integer value makes int.Parse throw.
        /// </summary>
        private void InitWorkSpace(IEnumerable<AddInFramework.UTParameter> settings)
        {
            if (settings == null)
                return;
            int x = 0;
            int y = 0;
            int w = 0;
            int h = 0;

            foreach (AddInFramework.UTParameter p in settings)
            {
                switch (p.Key)
                {
                    case "X":
                        x = int.Parse(p.Value);
                        _restored = true;
                        break;
                    case "Y":
                        y = int.Parse(p.Value);
                        _restored = true;
                        break;
                    case "Width":
                        w = int.Parse(p.Value);
                        _restored = true;
                        break;
                    case "Height":
                        h = int.Parse(p.Value);
                        _restored = true;
                        break;
                    case "Symbols":
                        items = p.Value.Split(',');
                        break;
                }
            }
            if (_restored)
                pos = new Rectangle(x, y, w, h);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Trading Panel: " + _broker.LoginName;
            // The default symbols are used only when neither bounds nor symbols were saved, so a
            // form with saved bounds but no symbols opens empty. Add skips any symbol the broker
            // does not know.
            if (_restored)
                Bounds = pos;
            else
                if (items.Length == 0)
                    items = new string[] { "EUR/USD", "GBP/USD", "USD/JPY" };

            foreach (string s in items)
                Add(s);
        }
        public Guid GUID { get { return _GUID; } }
        public string Type { get { return "Trading Panel"; } }
        public IEnumerable<AddInFramework.UTParameter> State
        {
            get
            {
                List<AddInFramework.UTParameter> state = new List<AddInFramework.UTParameter>();
                // Symbols are joined in panel order, so an order set by dragging is saved. With no
                // items, the value is an empty string.
                bool first = true;
                string symbols = string.Empty;
                foreach (Control ctrl in flowLayoutPanel1.Controls)
                    if (ctrl is WLItem)
                    {
                        symbols += (first ? "" : ",") + ((WLItem)ctrl).Symbol;
                        first = false;
                    }
                state.Add(new AddInFramework.UTParameter("X", Bounds.X.ToString()));
                state.Add(new AddInFramework.UTParameter("Y", Bounds.Y.ToString()));
                state.Add(new AddInFramework.UTParameter("Width", Bounds.Width.ToString()));
                state.Add(new AddInFramework.UTParameter("Height", Bounds.Height.ToString()));
                state.Add(new AddInFramework.UTParameter("Symbols", symbols));
                return state;
            }
        }
        void InitAvailableInstruments()
        {
            // The cast requires the broker to return a List<string>, which is then sorted and
            // changed in place.
            _availableInstruments = (List<string>)_broker.GetSubscribedInstrumentNames();
            SetAvailableInstruments();
        }
        /// <summary>
        /// Index 0 is the "Add New Symbol" placeholder, which symbolDDL_SelectedIndexChanged
        /// ignores, so selecting it here adds nothing.
        /// </summary>
        void SetAvailableInstruments()
        {
            _availableInstruments.Sort();
            symbolDDL.Items.Clear();
            symbolDDL.Items.Add("Add New Symbol");
            symbolDDL.Items.AddRange(_availableInstruments.ToArray());
            if (symbolDDL.Items.Count > 0)
                symbolDDL.SelectedIndex = 0;
            foreach (Control ctrl in flowLayoutPanel1.Controls)
                if (ctrl is WLItem)
                    ((WLItem)ctrl).SetAvailableInstruments(_availableInstruments);
        }
        /// <summary>
        /// Returns null and adds nothing when there is no broker or the broker has no instrument
        /// for the symbol. The control's Name is set to the symbol so drag-drop can find it again.
        /// Taking the symbol out of the list and refreshing drops it from the combo.
        /// </summary>
        public Instrument Add(string Symbol)
        {
            if (_broker != null)
            {
                Instrument inst = (Instrument)_broker.GetInstrument(Symbol);
                if (inst != null)
                {
                    WLItem ctrl = new WLItem(inst) { Name = Symbol };
                    flowLayoutPanel1.Controls.Add(ctrl);
                    ctrl.MouseDown += new MouseEventHandler(ctrl_MouseDown);
                    ctrl.OnDelete += new EventHandler(ctrl_OnDelete);
                    ctrl.OnAddNew += new WLItem.AddNewDelegate(ctrl_OnAddNew);
                    _availableInstruments.Remove(Symbol);
                    SetAvailableInstruments();
                    return inst;
                }
            }
            return null;
        }
        private void ctrl_OnAddNew(string str)
        {
            Add(str);
        }
        void ctrl_OnDelete(object sender, EventArgs e)
        {
            // this method is called from wlitem_ondelete
            WLItem ctrl = (WLItem)sender;
            // The handlers are detached and the Symbol is read before Dispose, which comes last.
            // The symbol then goes back into the combo list.
            ctrl.OnAddNew -= new WLItem.AddNewDelegate(ctrl_OnAddNew);
            ctrl.OnDelete -= new EventHandler(ctrl_OnDelete);
            ctrl.MouseDown -= new MouseEventHandler(ctrl_MouseDown);
            flowLayoutPanel1.Controls.Remove(ctrl);
            _availableInstruments.Add(ctrl.Symbol);
            SetAvailableInstruments();
            ctrl.Dispose();
        }
        /// <summary>
        /// Matches items by Symbol, detaches the three handlers that Add attached, disposes the
        /// control and returns the symbol to the combo list.
        /// </summary>
        public void Remove(string Symbol)
        {
            foreach (Control ctrl in flowLayoutPanel1.Controls)
                if (ctrl is WLItem && ((WLItem)ctrl).Symbol == Symbol)
                {
                    flowLayoutPanel1.Controls.Remove(ctrl);
                    ctrl.MouseDown -= new MouseEventHandler(ctrl_MouseDown);
                    ((WLItem)ctrl).OnDelete -= new EventHandler(ctrl_OnDelete);
                    ((WLItem)ctrl).OnAddNew -= new WLItem.AddNewDelegate(ctrl_OnAddNew);
                    ctrl.Dispose();
                    _availableInstruments.Add(Symbol);
                    SetAvailableInstruments();

                }
        }
        public void Clear()
        {
            lock (flowLayoutPanel1.Controls)
            {
                // The children are copied to an array first, because disposing a control also
                // removes it from its parent's Controls and would shift the collection during the
                // loop.
                Control[] ctrls = new Control[flowLayoutPanel1.Controls.Count];
                flowLayoutPanel1.Controls.CopyTo(ctrls, 0);
                foreach (UserControl ctrl in ctrls)
                    if (ctrl is WLItem)
                    {
                        ctrl.MouseDown -= new MouseEventHandler(ctrl_MouseDown);
                        ((WLItem)ctrl).OnDelete -= new EventHandler(ctrl_OnDelete);
                        ((WLItem)ctrl).OnAddNew -= new WLItem.AddNewDelegate(ctrl_OnAddNew);
                        ctrl.Dispose();
                    }
                flowLayoutPanel1.Controls.Clear();
            }
            // Reloads the full subscribed list from the broker, since every symbol is free again.
            InitAvailableInstruments();
        }
        /// <summary>
        /// This is an explicit implementation, reached only through an IDisposable reference. It
        /// clears the items and then runs the form's normal Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            Clear();
            Dispose();
        }
        #region drag-drop support
        /// <summary>
        /// Starts a move drag that carries the WLItem itself, which flowLayoutPanel1_DragEnter
        /// accepts by its type.
        /// </summary>
        static void ctrl_MouseDown(object sender, MouseEventArgs e)
        {
            ((WLItem)sender).DoDragDrop(sender as WLItem, DragDropEffects.Move);
        }
        /// <summary>
        /// Returns the position in the panel's Controls of the first control with this Name, or -1
        /// when none matches.
        /// </summary>
        private int getIndex(string name)
        {
            int idx = -1;
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                if (flowLayoutPanel1.Controls[i].Name == name)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }
        private void flowLayoutPanel1_DragEnter(object sender, DragEventArgs e)
        {
            // Only the panel's own items are moved; anything else dragged in is refused.
            e.Effect = e.Data.GetDataPresent(typeof(WLItem)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// Finds the item under the drop point and takes the dragged item out of a copy of the
        /// panel's order. It inserts the dragged item at the target's index, then refills the panel
        /// to apply the new order. For example, with A, B, C, dropping C on A gives C, A, B, and
        /// dropping A on C gives B, C, A. A drop on empty space moves nothing.
        /// </summary>
        private void flowLayoutPanel1_DragDrop(object sender, DragEventArgs e)
        {
            List<Control> list = new List<Control>(flowLayoutPanel1.Controls.Count);
            foreach (Control ctrl in flowLayoutPanel1.Controls)
                list.Add(ctrl);
            for (int i = 0; i < list.Count; i++)
            {
                // e.X and e.Y are screen coordinates. PointToClient turns them into form
                // coordinates, and subtracting the panel's Left and Top gives panel coordinates,
                // which is the space child Bounds use.
                Point p = PointToClient(new Point(e.X, e.Y));
                if (list[i].Bounds.Contains(p.X - flowLayoutPanel1.Left,p.Y - flowLayoutPanel1.Top))
                {
                    string name = ((WLItem)e.Data.GetData(typeof(WLItem))).Name;
                    // Searches the whole form, child controls included, by the Name that Add set
                    // to the symbol.
                    Control selCtrl = Controls.Find(name, true)[0];
                    list.RemoveAt(getIndex(selCtrl.Name));
                    list.Insert(i, selCtrl);
                    flowLayoutPanel1.Controls.Clear();
                    for (int j = 0; j < list.Count; j++)
                        flowLayoutPanel1.Controls.Add(list[j]);
                    break;
                }
            }
        }
        #endregion
        private void cmdClear_Click(object sender, EventArgs e)
        {
            Clear();
        }
        private void symbolDDL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder entry, so any other choice adds that symbol. The menu is
            // hidden after every choice.
            if (symbolDDL.SelectedIndex != 0)
            {
                Add((string)symbolDDL.SelectedItem);
            }
            contextMenuStrip1.Visible = false;
        }
    }
}
