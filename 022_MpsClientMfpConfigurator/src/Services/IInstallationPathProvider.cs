namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>Where the site service keeps the files the configurator reads and writes.</summary>
    public interface IInstallationPathProvider
    {
        /// <summary>Folder of the CA certificate files ("Secure Print Trust Root ... .cer").</summary>
        string GetCertificatesPath();

        /// <summary>Folder of the KM client certificate (KMCertificate.p12).</summary>
        string GetKmCertificatesPath();

        /// <summary>The service's .config file, which holds the baseFqdn setting.</summary>
        string GetGeneralSettingsConfigPath();

        /// <summary>Folder of the configurator's log files.</summary>
        string GetLogsPath();
    }
}
