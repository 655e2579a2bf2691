using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AddInFramework;
using JalnoRex.Log;

sealed partial class AddInApplication
{
    #region properties
    public bool IsInternetConnectionAvailable { get { return NetworkInterface.GetIsNetworkAvailable(); } }
    #endregion

    #region brokers
    public void LoadBrokerAsync(string brokerAssembly)
    {
        LoadBrokerAsync(brokerAssembly, null, null);
    }

    /// <summary>
    /// Loads the broker class of the assembly on a pool thread and connects it, with the
    /// credentials when given, else through the broker's own login. The broker has no way to take a
    /// workspace, so that one is not used.
    /// </summary>
    public void LoadBrokerAsync(string brokerAssembly, XmlElement brokerCredentials, string brokerWorkspace)
    {
        ThreadPool.QueueUserWorkItem(delegate
        {
            try
            {
                Type brokerType = Assembly.LoadFrom(brokerAssembly).GetTypes().First(type => typeof(IBroker).IsAssignableFrom(type) && !type.IsAbstract);
                IBroker broker = (IBroker)Activator.CreateInstance(brokerType, this);
                IActionResponse response = brokerCredentials == null ? broker.Connect() : broker.Connect(brokerCredentials);
                ConnectedEventHandler handler = _brokerConnected;
                if (response != null && response.Success && handler != null)
                    handler(broker);
            }
            catch (Exception ex)
            {
                LogWriter.WriteUserLog("LoadBrokerAsync() - Cause: " + ex);
            }
        });
    }

    /// <summary>Creates the one broker this program hosts, when the name is its name; else null.</summary>
    public IBroker CreateBroker(string brokerName)
    {
        IBroker broker = new SoltaTec.Broker(this);
        if (broker.Name == brokerName)
            return broker;

        broker.Dispose();
        return null;
    }
    #endregion

    #region hot keys
    /// <summary>The keys the broker's windows use: Insert, Delete and Ctrl+B (chart).</summary>
    public HotKeysAction GetActionByHotKey(KeyEventArgs keyEventArgs)
    {
        switch (keyEventArgs.KeyData)
        {
            case Keys.Insert:
                return HotKeysAction.Insert;
            case Keys.Delete:
                return HotKeysAction.Delete;
            case Keys.Control | Keys.B:
                return HotKeysAction.ShowChart;
            default:
                return HotKeysAction.None;
        }
    }

    /// <summary>No trading hot keys are bound.</summary>
    public TradingHotKeysAction GetTradingActionByHotKey(KeyEventArgs keyEventArgs)
    {
        return TradingHotKeysAction.None;
    }

    public void ShowHotKeysSettings()
    {
        MessageBox.Show("Insert - new order\r\nDelete - close or cancel\r\nCtrl+B - chart", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    #endregion

    #region windows
    /// <summary>The watch list: the picked symbol is added to the database.</summary>
    public void ShowWatchList()
    {
        using (SymbolPickerForm form = new SymbolPickerForm())
        {
            if (form.ShowDialog(ApplicationMainForm) == DialogResult.OK && form.GetSelectedSymbol() != null)
                LogPathConfigurator.GetDataService().GetDatabase().InsertSymbol(form.GetSelectedSymbol());
        }
    }

    public void ShowVendorMessage(string message)
    {
        MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    #endregion
}
