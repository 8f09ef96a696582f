using System;
using System.IO;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using Xunit;

namespace Security.Tests.MfpCommon
{
    public class ConfigurationReaderTests
    {
        private const string Config = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""generalSettings"" type=""System.Configuration.NameValueSectionHandler, System"" />
    <section name=""LoggingSettings"" type=""System.Configuration.NameValueSectionHandler, System"" />
  </configSections>
  <generalSettings>
    <add key=""basePort"" value=""4321"" />
    <add key=""baseFqdn"" value=""localhost"" />
  </generalSettings>
  <LoggingSettings />
</configuration>";

        // Runs in its own AppDomain so the written file is that domain's exe configuration.
        [Fact]
        public void GetSetting_ReadsNamedSectionsAndFallsBackToEmpty()
        {
            var dir = Path.Combine(Path.GetTempPath(), "cfgreader-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var configFile = Path.Combine(dir, "service.config");
            File.WriteAllText(configFile, Config);
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile,
            };
            var domain = AppDomain.CreateDomain("config-test", null, setup);
            try
            {
                domain.DoCallBack(ReadSettings);
                Assert.Equal("4321", domain.GetData("basePort"));
                Assert.Equal("localhost", domain.GetData("baseFqdn"));
                Assert.Equal(string.Empty, domain.GetData("missingKey"));
                Assert.Equal(string.Empty, domain.GetData("emptySection"));
                Assert.Equal(string.Empty, domain.GetData("missingSection"));
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(dir, true);
            }
        }

        private static void ReadSettings()
        {
            var reader = new ConfigurationReader();
            var domain = AppDomain.CurrentDomain;
            domain.SetData("basePort", reader.GetSetting("generalSettings", "basePort"));
            domain.SetData("baseFqdn", reader.GetSetting("generalSettings", "baseFqdn"));
            domain.SetData("missingKey", reader.GetSetting("generalSettings", "nothingHere"));
            domain.SetData("emptySection", reader.GetSetting("LoggingSettings", "IncludeVerbose"));
            domain.SetData("missingSection", reader.GetSetting("noSuchSection", "basePort"));
        }
    }
}
