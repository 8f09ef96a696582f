using System;
using System.IO;
using System.IO.Compression;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Xunit;

namespace Security.Tests.MfpCommon
{
    public class FilesAndEnvironmentTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "mfpcommon-" + Guid.NewGuid().ToString("N"));

        public FilesAndEnvironmentTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
            // Off Windows the agent's backslash lands in the names, so its folder and file sit beside _dir.
            foreach (var stray in Directory.GetFiles(Path.GetDirectoryName(_dir), Path.GetFileName(_dir) + "?*"))
            {
                File.Delete(stray);
            }

            foreach (var stray in Directory.GetDirectories(Path.GetDirectoryName(_dir), Path.GetFileName(_dir) + "?*"))
            {
                Directory.Delete(stray, true);
            }
        }

        [Fact]
        public void ZipCompression_CreatesArchiveWithNamedEntry()
        {
            var source = Path.Combine(_dir, "log.txt");
            File.WriteAllText(source, "log line");
            var archive = Path.Combine(_dir, "logs.zip");

            new ZipCompression().CreateEntryFromFile(archive, source, "Runtime.log");

            using (var zip = ZipFile.OpenRead(archive))
            using (var reader = new StreamReader(zip.GetEntry("Runtime.log").Open()))
            {
                Assert.Single(zip.Entries);
                Assert.Equal("log line", reader.ReadToEnd());
            }
        }

        [Fact]
        public void AppDataLocator_AddsVendorFolderExceptForDefaultNoneAndAll()
        {
            var root = AppDataLocator.GetPath(Vendor.Default);

            // A folder named App_Data beside the assembly, with the platform's separator.
            Assert.Equal(Path.Combine(Path.GetDirectoryName(typeof(AppDataLocator).Assembly.Location), "App_Data", "KM", "KMCertificate.p12"),
                AppDataLocator.GetFile(Vendor.KM, "KMCertificate.p12"));
            Assert.Equal(Path.Combine(root, "Canon"), AppDataLocator.GetPath(Vendor.Canon));
            Assert.Equal(Path.Combine(root, "Canon", "CanonSettings.xml"), AppDataLocator.GetFile(Vendor.Canon, "CanonSettings.xml"));
            Assert.Equal(Path.Combine(root, "JobAttributes.xml"), AppDataLocator.GetFile(Vendor.Default, "JobAttributes.xml"));
            // The Xerox and Solvimex setups read the configurator's App_Data/Certificates under these two.
            Assert.Equal(Path.Combine(root, "Certificates"), AppDataLocator.GetFile(Vendor.None, "Certificates"));
            Assert.Equal(Path.Combine(root, "Certificates"), AppDataLocator.GetFile(Vendor.All, "Certificates"));
        }

        [Fact]
        public void LocalEnvironmentAgent_DetectsChangedFqdnUntilReset()
        {
            var logger = new RecordingLogProvider();
            var first = new LocalEnvironmentAgent(logger, null, _dir);
            // The agent appends a backslash to the folder before adding its file name.
            var savedFile = _dir + @"\" + first.FileName;

            Assert.False(first.FqdnHasChanged);
            Assert.True(File.Exists(savedFile));
            var fqdn = first.CurrentLocalEnvironment.FullyQualifiedDomainName;
            Assert.Contains(fqdn, File.ReadAllText(savedFile));

            Assert.False(new LocalEnvironmentAgent(logger, null, _dir).FqdnHasChanged);

            File.WriteAllText(savedFile, File.ReadAllText(savedFile).Replace(fqdn, "old-host.example"));
            var changed = new LocalEnvironmentAgent(logger, null, _dir);
            Assert.True(changed.FqdnHasChanged);
            Assert.Equal("old-host.example", changed.SavedLocalEnvironment.FullyQualifiedDomainName);
            Assert.Contains(logger.Errors, e => e.Contains("old-host.example => " + fqdn));

            Assert.True(changed.ResetSavedFqdn());
            Assert.False(new LocalEnvironmentAgent(logger, null, _dir).FqdnHasChanged);
        }

        [Fact]
        public void LocalEnvironmentAgent_ReadsFolderFromGeneralSettingsWhenNoneGiven()
        {
            var reader = new FixedConfigurationReader(_dir);

            var agent = new LocalEnvironmentAgent(new RecordingLogProvider(), reader, null);

            Assert.Equal(("generalSettings", "appdataLocation"), reader.LastRequest);
            Assert.True(File.Exists(_dir + @"\" + agent.FileName));
        }

        private class FixedConfigurationReader : IConfigurationReader
        {
            private readonly string _value;

            public FixedConfigurationReader(string value)
            {
                _value = value;
            }

            public (string, string) LastRequest { get; private set; }

            public string GetSetting(string section, string key)
            {
                LastRequest = (section, key);
                return _value;
            }
        }
    }
}
