using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>
    /// Paths under the service's installation folder: the "serviceInstallationPath" setting of the
    /// "configuratorSettings" section, or this program's own folder when it is not set.
    /// </summary>
    public class InstallationPathProvider : IInstallationPathProvider
    {
        private const string SettingsSection = "configuratorSettings";
        private const string InstallationPathKey = "serviceInstallationPath";
        private const string ServiceConfigFileName = "Mps.Client.Mfp.Service.exe.config";

        private readonly IConfigurationReader _configurationReader;

        public InstallationPathProvider(IConfigurationReader configurationReader)
        {
            _configurationReader = configurationReader;
        }

        public string GetCertificatesPath() => Path.Combine(GetInstallationPath(), "App_Data", "Certificates");

        public string GetKmCertificatesPath() => Path.Combine(GetInstallationPath(), "App_Data", "KM");

        public string GetGeneralSettingsConfigPath() => Path.Combine(GetInstallationPath(), ServiceConfigFileName);

        public string GetLogsPath() => Path.Combine(GetInstallationPath(), "Logs");

        private string GetInstallationPath()
        {
            var configuredPath = _configurationReader.GetSetting(SettingsSection, InstallationPathKey);
            return string.IsNullOrWhiteSpace(configuredPath) ? AppDomain.CurrentDomain.BaseDirectory : configuredPath;
        }
    }
}
