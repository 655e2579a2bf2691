using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AddInFramework;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("Backend.Tests.ConfiguredTestFramework", "Backend.Tests")]
// ForexDB's connection is static and the broker stand-in keeps one demo account: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// Reads the SoltaTec settings of this assembly's config (App.config) into SoltaTec's settings
    /// before any test runs. Mono's settings provider reads the entry assembly's config, and a test
    /// run has no entry assembly, so it would keep the built-in addresses.
    /// </summary>
    public class ConfiguredTestFramework : XunitTestFramework
    {
        public ConfiguredTestFramework(IMessageSink messageSink) : base(messageSink)
        {
            var section = (ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/SoltaTec.Properties.Settings");
            foreach (SettingElement setting in section.Settings)
                SoltaTec.Properties.Settings.Default[setting.Name] = setting.Value.ValueXml.InnerText;
        }
    }

    /// <summary>
    /// The broker server stand-in (stubs/BrokerServer), started once in this process on the
    /// addresses of App.config (127.0.0.1, HTTP 8731, rate stream 3020). Test classes that talk to
    /// the broker join the collection "BrokerServer".
    /// </summary>
    public class BrokerServerFixture
    {
        public BrokerServerFixture()
        {
            BrokerServer.Program.Start(8731, 3020, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
        }
    }

    [CollectionDefinition("BrokerServer")]
    public class BrokerServerCollection : ICollectionFixture<BrokerServerFixture>
    {
    }

    /// <summary>
    /// The host the tests give a broker that connects: it keeps the vendor message the broker hands
    /// it at connect, and has no windows.
    /// </summary>
    public class TestHost : IApplication
    {
        public string VendorMessage;

        public IWin32Window ApplicationMainForm { get { return null; } }
        public ISetting Settings { get { return null; } }
        public bool IsInternetConnectionAvailable { get { return true; } }
        public Dictionary<Guid, IBroker> ConnectedBrokers { get { return new Dictionary<Guid, IBroker>(); } }
        public void LoadBrokerAsync(string brokerAssembly) { }
        public void LoadBrokerAsync(string brokerAssembly, XmlElement brokerCredentials, string brokerWorkspace) { }
        public IBroker CreateBroker(string brokerName) { return null; }
        public event ConnectedEventHandler BrokerConnected { add { } remove { } }
        public event DisconnectedEventHandler BrokerDisconnected { add { } remove { } }
        public HotKeysAction GetActionByHotKey(KeyEventArgs keyEventArgs) { return HotKeysAction.None; }
        public TradingHotKeysAction GetTradingActionByHotKey(KeyEventArgs keyEventArgs) { return TradingHotKeysAction.None; }
        public void ShowWatchList() { }
        public void ShowHotKeysSettings() { }
        public void ShowVendorMessage(string message) { VendorMessage = message; }
    }
}
