using Microsoft.Extensions.Logging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>
    /// Service responsible for storing certificates in Windows Certificate Store.
    /// </summary>
    public class CertificateStoreService : ICertificateStoreService
    {
        /// <summary>
        /// Stores come from a factory so the service can work without touching the real machine
        /// stores.
        /// </summary>
        private readonly IX509StoreFactory _storeFactory;
        private readonly ILogger<CertificateStoreService> _logger;
        public CertificateStoreService(IX509StoreFactory storeFactory, ILogger<CertificateStoreService> logger)
        {
            _storeFactory = storeFactory;
            _logger = logger;
        }
        
        /// <summary>
        /// Store certificate to personal machine store.
        /// </summary>
        /// <param name="certificate">Certificate instance of <see cref="X509Certificate2"/>.</param>
        public void AddToMyStore(X509Certificate2 certificate)
        {
            _logger.LogInformation("[CertificateStoreService.AddToMyStore] Storing certificate to personal store");

            // Uses the LocalMachine store, so writing needs administrative rights.
            using var store = _storeFactory.Create(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
        }

        /// <summary>
        /// Stores a certificate with exportable private key.
        /// </summary>
        /// <param name="certificate">The certificate to store (must have exportable private key).</param>
        public void AddToMyStoreWithExportablePrivateKey(X509Certificate2 certificate)
        {
            try
            {
                _logger.LogInformation("[CertificateStoreService.AddToMyStoreWithExportablePrivateKey] Storing certificate to personal store with exportable private key");

                // Without a private key there is nothing to make exportable, so a plain add is
                // enough.
                if (!certificate.HasPrivateKey)
                {
                    _logger.LogWarning("[CertificateStoreService.AddToMyStoreWithExportablePrivateKey] Certificate does not have private key, using standard AddToMyStore");
                    AddToMyStore(certificate);
                    return;
                }

                // Remove existing certificate with same thumbprint from store first
                using (var store = _storeFactory.Create(StoreName.My, StoreLocation.LocalMachine))
                {
                    store.Open(OpenFlags.ReadWrite);
                    // Thumbprints are compared case-insensitively, so a differently cased copy
                    // still counts as the same certificate and is replaced.
                    var existing = store.Certificates.Cast<X509Certificate2>()
                        .FirstOrDefault(c => string.Equals(c.Thumbprint, certificate.Thumbprint,
                            StringComparison.OrdinalIgnoreCase));

                    if (existing != null)
                    {
                        _logger.LogDebug("[CertificateStoreService.AddToMyStoreWithExportablePrivateKey] Certificate already exists in Personal store, removing old one");
                        // Removing the old entry first makes sure the re-imported copy, with its
                        // exportable key, is the one left in the store.
                        store.Remove(existing);
                        // Disposed because the store's collection hands out its own instance, and
                        // this method owns it.
                        existing.Dispose();
                    }
                }

                // Export with exportable flag, then re-import with exportable flag
                // This ensures the private key is exportable in the store
                byte[] pfxBytes;
                try
                {
                    _logger.LogWarning("[CertificateStoreService.AddToMyStoreWithExportablePrivateKey] Exporting certificate with exportable private key using an empty password");

                    // This step needs the source key to be exportable. If it is not, the catch
                    // falls back to a plain add with the key left as it is.
                    pfxBytes = certificate.Export(X509ContentType.Pfx, "");
                }
                catch (CryptographicException ex)
                {
                    // If export fails, the private key isn't exportable from original cert
                    _logger.LogWarning(ex, "[CertificateStoreService.AddToMyStoreWithExportablePrivateKey] Private key not exportable, adding certificate as-is");
                    // The original was already removed above, so this adds the same certificate
                    // back unchanged.
                    AddToMyStore(certificate);
                    return;
                }

                // IMPORTANT: Exportable flag must be set at import time for re-export to work
                using var certWithExportableKey = new X509Certificate2(
                    pfxBytes,
                    "",
                    X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable
                );

                // Add certificate with exportable private key
                using (var store = _storeFactory.Create(StoreName.My, StoreLocation.LocalMachine))
                {
                    // A separate store handle. The first was disposed before the export so the
                    // store is not held open during crypto work.
                    store.Open(OpenFlags.ReadWrite);
                    store.Add(certWithExportableKey);
                    _logger.LogDebug("[CertificateStoreService.AddToMyStoreWithExportablePrivateKey] Successfully added certificate with exportable private key");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[CertificateStoreService.AddToMyStoreWithExportablePrivateKey] Error adding certificate with exportable private key");
                // Rethrown after logging, unlike the other methods here, which return null or
                // false.
                throw;
            }
        }

        /// <summary>
        /// Store certificate to root certificate store.
        /// </summary>
        /// <param name="certificate">Certificate instance of <see cref="X509Certificate2"/>.</param>
        public void AddToRootStore(X509Certificate2 certificate)
        {
            _logger.LogInformation("[CertificateStoreService.AddToRootStore] Storing certificate to root store");

            // Adding to LocalMachine Root makes the certificate trusted machine-wide.
            using var store = _storeFactory.Create(StoreName.Root, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
        }

        /// <summary>
        /// Get Issuer Certificate thumbprint from store using the signed certificate's thumbprint.
        /// </summary>
        /// <param name="signedCertificateThumbprint">Thumbprint of the signed certificate.</param>
        /// <returns>Issuer certificate thumbprint, or null if not found.</returns>
        public string? GetIssuerThumbprintFromStore(string signedCertificateThumbprint)
        {
            try
            {
                _logger.LogInformation("[CertificateStoreService.GetIssuerThumbprintFromStore] Getting issuer thumbprint from store");

                // Open Personal store and find the signed certificate
                using var myStore = _storeFactory.Create(StoreName.My, StoreLocation.LocalMachine);
                myStore.Open(OpenFlags.ReadOnly);

                X509Certificate2? signedCert = null;
                // Every non-matching certificate is disposed as the loop goes. Only the match
                // stays alive.
                foreach (var cert in myStore.Certificates.Cast<X509Certificate2>())
                {
                    // Spaces are stripped from the store thumbprint only, so the argument must
                    // come without spaces, though case does not matter.
                    if (string.Equals(cert.Thumbprint?.Replace(" ", ""), signedCertificateThumbprint,
                        StringComparison.OrdinalIgnoreCase))
                    {
                        signedCert = cert;
                        break;
                    }

                    cert.Dispose();
                }

                if (signedCert == null)
                {
                    _logger.LogDebug($"[{nameof(CertificateStoreService)}.{nameof(GetIssuerThumbprintFromStore)}] Certificate with thumbprint {signedCertificateThumbprint} not found");
                    return null;
                }

                // Get issuer subject from signed certificate
                var issuerSubject = signedCert.Issuer;

                // Open Root store and find the issuer certificate
                using var rootStore = _storeFactory.Create(StoreName.Root, StoreLocation.LocalMachine);
                rootStore.Open(OpenFlags.ReadOnly);

                X509Certificate2? issuerCert = null;
                foreach (var cert in rootStore.Certificates.Cast<X509Certificate2>())
                {
                    // Matches by subject name only, not by key or signature. The first Root
                    // certificate with an equal subject wins, even if several share it.
                    if (string.Equals(cert.Subject, issuerSubject, StringComparison.OrdinalIgnoreCase))
                    {
                        issuerCert = cert;
                        break;
                    }

                    cert.Dispose();
                }

                // Returns null both when nothing matches and on any error. The Root store is
                // searched only, so an issuer held in Intermediate is not found.
                return issuerCert?.Thumbprint?.Replace(" ", "");
            }
            catch (Exception ex)
            {
                _logger.LogError($"[{nameof(CertificateStoreService)}.{nameof(GetIssuerThumbprintFromStore)}] Unexpected error occured while getting issuer thumbprint from store :{ex.Message}");
                return null;
            }
        }
    }
}
