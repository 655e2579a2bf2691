using System;
using System.Configuration;
using System.IO;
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
}
