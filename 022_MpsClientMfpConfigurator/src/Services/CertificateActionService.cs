using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.Extensions.Logging;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>
    /// Provides mechanism for certificate operations such as File deletion and getting FQDN.
    /// Centralizes certificate-related file and network operations.
    /// </summary>
    public class CertificateActionService : ICertificateActionService
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CertificateActionService"/> class.
        /// </summary>
        /// <param name="logger">Service for logging.</param>
        /// <param name="installationPathProvider">Provider for configuration paths.</param>
        public CertificateActionService(
            ILogger<CertificateManager> logger, IInstallationPathProvider installationPathProvider)
        {
            _logger = logger;
            _installationPathProvider = installationPathProvider;
        }
        #endregion

        #region Private Fields

        private readonly ILogger<CertificateManager> _logger;
        private readonly IInstallationPathProvider _installationPathProvider;

        #endregion

        #region Private Constants
        /// <summary>
        /// Contains static certificate asset names, filters and extensions file used within service.
        /// </summary>
        public static class CertificateActionConstants
        {
            /// <summary>Pattern used to filter certificate file extensions.</summary>
            public const string CertificateExtensionPattern = "*.cer";
            /// <summary>
            /// Name of the Secure Print Trust Root as displayed in the certificate management console and used for identification.
            /// </summary>
            public const string SecurePrintCertificateName = "Secure Print Trust Root";
            /// <summary>Name of the Kyocera Mita (KM) client certificate persisted at the known path.</summary>
            public const string KmCertificateName = "KMCertificate.p12";
        }
        #endregion

        #region Certificate Operation Methods 

        /// <summary>
        /// Deletes the CA and KM certificates from known certificate locations.
        /// </summary>
        /// <param name="isKmCertificateExcluded">Optional parameter to exclude KM certificate.</param>
        public void DeleteCertificates(bool isKmCertificateExcluded)
        {
            try
            {
                // Delete CA (Certificate Authority) certificate
                string certificateLocation = _installationPathProvider.GetCertificatesPath()!;
                if (Directory.Exists(certificateLocation))
                {
                    string[] certificates = Directory.GetFiles(certificateLocation, CertificateActionConstants.CertificateExtensionPattern);
                    foreach (string cert in certificates)
                    {
                        // The match is a substring test on the full path and is case sensitive, so
                        // a folder name containing the text also matches.
                        if (cert.Contains(CertificateActionConstants.SecurePrintCertificateName))
                        {
                            File.Delete(cert);
                            _logger.LogInformation($"[{nameof(CertificateActionService)}.{nameof(DeleteCertificates)}] Deleted CA certificate: {cert}");
                        }
                    }
                }

                // Delete KM (Kyocera Mita) certificate unless excluded.
                if (!isKmCertificateExcluded)
                {
                    string kmCertPath = Path.Combine(_installationPathProvider.GetKmCertificatesPath()!, CertificateActionConstants.KmCertificateName);
                    if (File.Exists(kmCertPath))
                    {
                        File.Delete(kmCertPath);
                        _logger.LogInformation($"[{nameof(CertificateActionService)}.{nameof(DeleteCertificates)}] Deleted KM certificate: {kmCertPath}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, without the exception object, so the stack trace is
                // lost. A failure partway stops the remaining deletes, and the caller never sees
                // an error.
                _logger.LogError($"[{nameof(CertificateActionService)}.{nameof(DeleteCertificates)}] An error occurred while deleting certificates: {ex.Message}");
            }
        }

        /// <summary>
        /// Retrieves the Fully Qualified Domain Name (FQDN) of the current machine.
        /// </summary>
        /// <returns>The FQDN if available, otherwise just the hostname.</returns>
        public string GetFullyQualifiedDomainName()
        {
            string domainName = string.Empty;
            string hostname = string.Empty;
            string fqdn = string.Empty;
            try
            {
                domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                hostname = Dns.GetHostName();

                // The substring test avoids appending the domain twice. For example, host "pc1"
                // and domain "corp.local" give "pc1.corp.local", but a host already named
                // "pc1.corp.local" is returned unchanged.
                if (!string.IsNullOrEmpty(domainName) && !hostname.Contains(domainName))
                {
                    fqdn = hostname + "." + domainName;
                }
                else
                {
                    fqdn = hostname;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError($"[{nameof(CertificateActionService)}.{nameof(GetFullyQualifiedDomainName)}] An error occurred while getting FQDN {ex.Message}");
                // Use just hostname if FQDN fetch fails as fallback.
                fqdn = Dns.GetHostName();
            }
            return fqdn;
        }
        #endregion
    }
}
