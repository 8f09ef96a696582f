/*
 * Repairs the TLS certificate setup of a local listener on a fixed port by checking two things:
 * whether a certificate thumbprint is bound to that port, and whether a CA certificate file
 * matching the trust-root pattern exists in the app's certificates folder. FixCertificateAsync
 * takes one of three paths. If only the CA file exists, it finds or creates a leaf certificate
 * that chains to that CA and binds it. If only the binding exists, it recovers the issuing CA and
 * writes it to the folder. Otherwise it falls back to a PKCS#12 bundle under the install path,
 * whose CA is imported, used to reuse or issue a leaf, bound and then saved as the CA file. Every
 * handler catches its own exceptions and returns a FixCertificateResult failure carrying a
 * resource message, so callers get a result rather than an exception.
 */
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Mps.Client.Mfp.Configurator.Models;
using Mps.Client.Mfp.Configurator.Resources;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>
    /// Service for certificate fixing operations
    /// </summary>
    public class FixCertificateService : IFixCertificateService
    {
        /// <summary>
        /// Answers the read-only questions asked here: which thumbprint is bound to the port,
        /// whether a certificate is in the Root store, and which CA issued the bound certificate.
        /// </summary>
        private readonly ICertificateRetrievalService _certificateRetrievalService;
        private readonly ICertificateBindingService _certificateBindingService;
        /// <summary>
        /// Issues new leaf certificates from a CA certificate that carries a private key; both
        /// creation paths pass the FQDN first.
        /// </summary>
        private readonly ICertificateManager _certificateManagerService;
        /// <summary>
        /// Writes certificates into the machine's personal (My) and Root stores.
        /// </summary>
        private readonly ICertificateStoreService _certificateStoreService;
        /// <summary>
        /// Supplies the FQDN used for new certificates and file names, and deletes existing
        /// certificate files before a new CA file is written.
        /// </summary>
        private readonly ICertificateActionService _certificateActionService;
        private readonly ILogger<FixCertificateService> _logger;
        /// <summary>
        /// Provides two folders: the certificates folder scanned for CA files, and the folder
        /// holding the PKCS#12 bundle used by the fallback path.
        /// </summary>
        private readonly IInstallationPathProvider _installationPathProvider;
        private readonly IAppFileSystem _fileSystem;
        
        /// <summary>
        /// Used both for the thumbprint lookup in step 1 and for every binding, so the port that is
        /// checked is the port that gets repaired.
        /// </summary>
        private const int PortNumber = 4321;
        /// <summary>
        /// Exact file name of the PKCS#12 bundle. It is looked up only in the fallback path, both
        /// as a full path and as a GetFiles search pattern.
        /// </summary>
        private const string P12CertFilename = "KMCertificate.p12";

        /// <summary>
        /// Stores the injected services without checking them; a null argument only shows up as an
        /// exception when a method first uses it.
        /// </summary>
        public FixCertificateService(
            ICertificateRetrievalService certificateRetrievalService,
            ICertificateBindingService certificateBindingService,
            ICertificateManager certificateManagerService,
            ICertificateStoreService certificateStoreService,
            ICertificateActionService certificateActionService,
            ILogger<FixCertificateService> logger,
            IInstallationPathProvider installationPathProvider,
            IAppFileSystem fileSystem)
        {
            _certificateRetrievalService = certificateRetrievalService;
            _certificateBindingService = certificateBindingService;
            _certificateManagerService = certificateManagerService;
            _certificateStoreService = certificateStoreService;
            _certificateActionService = certificateActionService;
            _logger = logger;
            _installationPathProvider = installationPathProvider;
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// Executes the certificate fix process
        /// </summary>
        /// <returns>Result indicating success or failure</returns>
        public async Task<FixCertificateResult> FixCertificateAsync()
        {
            // This outer catch handles anything that escapes the Task.Run body, such as an
            // exception thrown by the port lookup in step 1, which has no try of its own.
            try
            {
                _logger.LogInformation("[FixCertificateService.FixCertificateAsync] Starting certificate fix process");

                // Task.Run moves the blocking store, file and binding work off the caller's
                // thread. The handlers return already-completed tasks, so the inner awaits finish
                // on the pool thread without yielding.
                return await Task.Run(async () =>
                {
                    // Step 1: Check certificate status on port 4321
                    string? signedThumbprint;
                    // Existence is judged by the return value of the lookup. The out thumbprint is
                    // only read again when scenario B is chosen.
                    var signedCertExists = !string.IsNullOrEmpty(_certificateRetrievalService.GetCertificateThumbprintFromPort(PortNumber, out signedThumbprint));

                    // Step 2: Check CA certificate in App_Data folder
                    var caExistsInApp = IsCaCertificateInAppDataFolder();

                    _logger.LogDebug("[{Service}.{Method}] Certificate on port: {SignedExists}, CA in App_Data: {CaExists}", nameof(FixCertificateService), nameof(FixCertificateAsync), signedCertExists, caExistsInApp);

                    // Step 3: Handle scenarios
                    if (caExistsInApp && !signedCertExists)
                    {
                        // Scenario A: CA exists in App_Data, signed cert missing from port
                        return await HandleCaExistsSignedMissingAsync().ConfigureAwait(false);
                    }
                    else if (!caExistsInApp && signedCertExists)
                    {
                        // Scenario B: Signed cert exists on port, CA missing from App_Data
                        return await HandleSignedExistsCaMissingAsync(signedThumbprint!).ConfigureAwait(false);
                    }
                    else
                    {
                        // Step 4: Fallback - check VALLANOR manufacturing certificate
                        var scenario = !caExistsInApp && !signedCertExists ? "Neither certificate exists" : "Both exist but mismatch";
                        // When both flags are true, this path is taken without comparing the bound
                        // certificate with the CA file; the label only tells that case apart from
                        // the case where neither exists.
                        _logger.LogInformation("[{Service}.{Method}] Handling scenario: {Scenario}", nameof(FixCertificateService), nameof(FixCertificateAsync), scenario);
                        return await HandleNeitherCertificateExistsAsync().ConfigureAwait(false);
                    }
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // Any unexpected exception becomes the generic unexpected-error message. The
                // exception itself is only logged.
                _logger.LogError(ex, "[FixCertificateService.FixCertificateAsync] Error occurred during certificate fix process");
                return FixCertificateResult.Failure(AppResources.FixCertUnexpectedError);
            }
        }

        /// <summary>
        /// Handles Scenario A: CA exists in App_Data, signed cert missing from port
        /// </summary>
        private Task<FixCertificateResult> HandleCaExistsSignedMissingAsync()
        {
            // The method runs synchronously and wraps each result in Task.FromResult. It loads the
            // CA file, requires that CA in the Root store, then reuses a personal-store leaf that
            // chains to it or issues a new one with the CA's stored private key, and finally binds
            // the chosen leaf to the port.
            try
            {
                _logger.LogInformation("[FixCertificateService.HandleCaExistsSignedMissingAsync] Handling scenario: CA exists, signed missing");

                // Load CA certificate from App_Data folder
                var caCertificate = GetCaCertificateFromAppDataFolder();
                // Null here covers every failure of the loader: a missing folder, no matching
                // files, a newest file that is not a CA, or a read or parse error.
                if (caCertificate == null)
                {
                    _logger.LogError("[FixCertificateService.HandleCaExistsSignedMissingAsync] Failed to load CA certificate from App_Data folder");
                    return Task.FromResult(FixCertificateResult.Failure(AppResources.CaCertLoadError));
                }

                _logger.LogDebug("[{Service}.{Method}] Loaded CA certificate: {Subject}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), caCertificate.Subject);

                // Check if CA certificate exists in Root store
                var caInRootStore = _certificateRetrievalService.IsCertificateInRootStore(caCertificate);
                
                _logger.LogDebug("[{Service}.{Method}] CA certificate in root store: {CaInRootStore}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), caInRootStore);

                // The run stops before any personal-store search or creation when the CA from the
                // file is not found in the machine Root store.
                if (!caInRootStore)
                {
                    _logger.LogError("[{Service}.{Method}] CA certificate not found in root store. Subject: {Subject}, Thumbprint: {Thumbprint}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), caCertificate.Subject, caCertificate.Thumbprint);
                    return Task.FromResult(FixCertificateResult.Failure(AppResources.CaCertNotInRootStore));
                }

                // Validate signed certificate in personal store corresponds to CA certificate
                // Search for signed certificates that chain to this CA certificate
                var signedCertificate = FindSignedCertificateByChainValidation(caCertificate);

                // Every path that reaches the binding step has assigned this: the reuse branch
                // assigns a non-null certificate, and the create branch either returns early or
                // assigns a checked non-null value.
                X509Certificate2? signedCertificateToUse = null;

                // The search helper only collects certificates that had a private key; this check
                // repeats that on the copy it returns before the copy is reused.
                if (signedCertificate != null && signedCertificate.HasPrivateKey)
                {
                    _logger.LogInformation("[{Service}.{Method}] Found existing signed certificate with private key in personal store: {Subject}, Thumbprint: {Thumbprint}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), signedCertificate.Subject, signedCertificate.Thumbprint);
                    
                    // Use the existing signed certificate from the personal store
                    signedCertificateToUse = signedCertificate;
                }
                else
                {
                    _logger.LogDebug("[FixCertificateService.HandleCaExistsSignedMissingAsync] No existing signed certificate found. Attempting to create new one using CA private key.");

                    // Get CA certificate with private key from store
                    var storeCaCertificate = GetCaCertificateWithPrivateKeyFromStore(caCertificate);
                    if (storeCaCertificate == null)
                    {
                        _logger.LogError("[{Service}.{Method}] Failed to find CA certificate with private key in root store. Subject: {Subject}, Thumbprint: {Thumbprint}. " +
                            "This may be an externally-signed certificate where the CA private key is not available.", 
                            nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), caCertificate.Subject, caCertificate.Thumbprint);
                        return Task.FromResult(FixCertificateResult.Failure(AppResources.CaCertPrivateKeyMissing));
                    }

                    _logger.LogDebug("[FixCertificateService.HandleCaExistsSignedMissingAsync] Found CA certificate with private key in root store");

                    // Get FQDN for certificate creation
                    var fullyQualifiedDomainName = _certificateActionService.GetFullyQualifiedDomainName();
                    // A null or empty FQDN stops the run here, because the FQDN is the first
                    // argument to CreateSignedCertificate.
                    if (string.IsNullOrEmpty(fullyQualifiedDomainName))
                    {
                        _logger.LogError("[FixCertificateService.HandleCaExistsSignedMissingAsync] Unable to get FQDN for certificate creation");
                        return Task.FromResult(FixCertificateResult.Failure(AppResources.FqdnNotAvailable));
                    }

                    // Create new signed certificate using CA certificate with private key
                    _logger.LogDebug("[{Service}.{Method}] Creating signed certificate for FQDN: {Fqdn}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), fullyQualifiedDomainName);
                    signedCertificateToUse = _certificateManagerService.CreateSignedCertificate(fullyQualifiedDomainName, storeCaCertificate, string.Empty, null);
                    
                    // Null means the manager could not issue a certificate. Nothing has been added
                    // to any store at this point, so returning leaves the stores as they were.
                    if (signedCertificateToUse == null)
                    {
                        _logger.LogError("[FixCertificateService.HandleCaExistsSignedMissingAsync] Failed to create signed certificate using CA certificate");
                        return Task.FromResult(FixCertificateResult.Failure(AppResources.SignedCertCreationFailed));
                    }

                    _logger.LogDebug("[{Service}.{Method}] Successfully created signed certificate: {Subject}, Thumbprint: {Thumbprint}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), signedCertificateToUse.Subject, signedCertificateToUse.Thumbprint);

                    // Check if we need to retrieve the certificate from store to get the private key
                    if (!signedCertificateToUse.HasPrivateKey)
                    {
                        _logger.LogError("[FixCertificateService.HandleCaExistsSignedMissingAsync] Created signed certificate does not have a private key");
                        
                        // Try to retrieve certificate from store which should have the private key
                        _logger.LogDebug("[{Service}.{Method}] Attempting to retrieve certificate from store by thumbprint: {Thumbprint}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), signedCertificateToUse.Thumbprint);
                        // When the created object has no private key, the same thumbprint is
                        // looked up in the machine personal store. A copy there that has a key
                        // replaces it. A copy without a key, or no match at all, ends the run with
                        // the key-missing failure. The thumbprint comparison ignores case, so hex
                        // letter case does not affect the match.
                        using (X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
                        {
                            store.Open(OpenFlags.ReadOnly);
                            var retrievedCertificate = store.Certificates.Cast<X509Certificate2>()
                                .FirstOrDefault(cert => string.Equals(cert.Thumbprint, signedCertificateToUse.Thumbprint, StringComparison.OrdinalIgnoreCase));
                            
                            if (retrievedCertificate != null)
                            {
                                _logger.LogDebug("[{Service}.{Method}] Found certificate in store: Subject={Subject}, HasPrivateKey={HasPrivateKey}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), retrievedCertificate.Subject, retrievedCertificate.HasPrivateKey);
                                if (retrievedCertificate.HasPrivateKey)
                                {
                                    _logger.LogInformation("[FixCertificateService.HandleCaExistsSignedMissingAsync] Certificate found in store has private key, using store version");
                                    // A new object built from the store entry is used from here
                                    // on, both for adding to the personal store and for binding.
                                    signedCertificateToUse = new X509Certificate2(retrievedCertificate);
                                }
                                else
                                {
                                    return Task.FromResult(FixCertificateResult.Failure(AppResources.SignedCertPrivateKeyMissing));
                                }
                            }
                            else
                            {
                                _logger.LogError("[FixCertificateService.HandleCaExistsSignedMissingAsync] Certificate not found in personal store");
                                return Task.FromResult(FixCertificateResult.Failure(AppResources.SignedCertPrivateKeyMissing));
                            }
                        }
                    }

                    // Store the new signed certificate to personal store
                    _certificateStoreService.AddToMyStore(signedCertificateToUse);
                    _logger.LogDebug("[FixCertificateService.HandleCaExistsSignedMissingAsync] Stored new signed certificate in personal store");
                }

                // Bind certificate to port 4321
                try
                {
                    // This inner try keeps binding errors, which report CertBindingFailed, apart
                    // from earlier errors, which the outer catch reports as CaProcessingError.
                    _logger.LogDebug("[{Service}.{Method}] Binding certificate to port {Port}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), PortNumber);
                    // Binding uses the thumbprint of whichever certificate was chosen. A reused
                    // leaf is bound as it is, while only a newly created leaf was added to the
                    // personal store beforehand.
                    _certificateBindingService.BindCertificate(signedCertificateToUse.Thumbprint, PortNumber);
                    _logger.LogInformation("[{Service}.{Method}] Successfully bound certificate to port {Port}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), PortNumber);
                    return Task.FromResult(FixCertificateResult.Success());
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "[{Service}.{Method}] Failed to bind certificate to port {Port}", nameof(FixCertificateService), nameof(HandleCaExistsSignedMissingAsync), PortNumber);
                    return Task.FromResult(FixCertificateResult.Failure(AppResources.CertBindingFailed));
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.HandleCaExistsSignedMissingAsync] Error in HandleCaExistsSignedMissingAsync");
                return Task.FromResult(FixCertificateResult.Failure(AppResources.CaProcessingError));
            }
        }

        /// <summary>
        /// Handles Scenario B: Signed cert exists on port, CA missing from App_Data
        /// </summary>
        private Task<FixCertificateResult> HandleSignedExistsCaMissingAsync(string signedThumbprint)
        {
            // Scenario B never touches the binding. It finds the CA that issued the bound
            // certificate, requires that CA in the Root store and writes it to the certificates
            // folder, so that a later run sees both pieces.
            try
            {
                _logger.LogInformation("[FixCertificateService.HandleSignedExistsCaMissingAsync] Handling scenario: Signed exists, CA missing");

                // Get CA certificate from Root store (with private key)
                var caCertificateFromStore = _certificateRetrievalService.GetCaCertificateFromSignedCertificate(signedThumbprint);
                // Null means the bound certificate's issuing CA could not be found, which is
                // reported as a broken chain.
                if (caCertificateFromStore == null)
                {
                    _logger.LogError("[FixCertificateService.HandleSignedExistsCaMissingAsync] Failed to get CA certificate from signed certificate");
                    return Task.FromResult(FixCertificateResult.Failure(AppResources.CaCertChainBroken));
                }

                // Check if CA is in root store
                if (!_certificateRetrievalService.IsCertificateInRootStore(caCertificateFromStore))
                {
                    // A CA that is not in the Root store is not written to the folder, so the
                    // folder only receives CAs the machine already holds as roots.
                    _logger.LogError("[FixCertificateService.HandleSignedExistsCaMissingAsync] CA certificate not found in root store");
                    return Task.FromResult(FixCertificateResult.Failure(AppResources.CaCertNotInRootStore));
                }

                // Store CA certificate to App_Data folder
                if (!StoreCaCertificateToAppDataFolder(caCertificateFromStore))
                {
                    // A false return can come after the helper has already run DeleteCertificates,
                    // since the write happens after that call.
                    _logger.LogError("[FixCertificateService.HandleSignedExistsCaMissingAsync] Failed to store CA certificate to App_Data folder");
                    return Task.FromResult(FixCertificateResult.Failure(AppResources.CaCertSaveFailed));
                }

                _logger.LogInformation("[FixCertificateService.HandleSignedExistsCaMissingAsync] Successfully stored CA certificate to App_Data folder");
                return Task.FromResult(FixCertificateResult.Success());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.HandleSignedExistsCaMissingAsync] Error in HandleSignedExistsCaMissingAsync");
                return Task.FromResult(FixCertificateResult.Failure(AppResources.SignedCertProcessingError));
            }
        }

        /// <summary>
        /// Handles Scenario fallback: Check for VALLANOR manufacturing certificate
        /// </summary>
        private Task<FixCertificateResult> HandleNeitherCertificateExistsAsync()
        {
            // Fallback path, taken when neither item exists or both do. It reads the PKCS#12
            // bundle and routes on its contents: with a CA inside, repair continues; with only a
            // leaf, or with nothing recognisable, it fails with a specific message.
            try
            {
                _logger.LogInformation("[FixCertificateService.HandleNeitherCertificateExistsAsync] Processing fallback scenario using VALLANOR certificate");

                // Try to get VALLANOR manufacturing certificate from fixed location
                var kmCertPath = _fileSystem.CombinePath(
                    _installationPathProvider.GetKmCertificatesPath(),
                    P12CertFilename);
                    
                // The bundle must exist twice over: its folder must exist, and GetFiles with the
                // exact file name as pattern must return at least one match. Either miss produces
                // the not-found message with the full path formatted into it.
                if (!_fileSystem.DirectoryExists(_fileSystem.GetDirectoryName(kmCertPath)) || 
                    _fileSystem.GetFiles(_fileSystem.GetDirectoryName(kmCertPath), P12CertFilename).Length == 0)
                {
                    _logger.LogError("[{Service}.{Method}] Certificate cannot be fixed - VALLANOR certificate not found at {Path}", nameof(FixCertificateService), nameof(HandleNeitherCertificateExistsAsync), kmCertPath);
                    return Task.FromResult(FixCertificateResult.Failure(string.Format(AppResources.KmCertNotFound, kmCertPath)));
                }

                // Receives every certificate in the bundle, in the order the bundle stores them.
                var km_collection = new X509Certificate2Collection();
                try
                {
                    // Keys go to the machine key set, can be exported, and persist beyond these
                    // objects. Only a CryptographicException, meaning PKCS#12 data that cannot be
                    // imported, maps to the corrupted-bundle message; a failed file read reaches
                    // the outer catch instead.
                    var certBytes = _fileSystem.ReadFileBytes(kmCertPath);
                    km_collection.Import(
                        certBytes, "",
                        X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                }
                catch (System.Security.Cryptography.CryptographicException cryptoEx)
                {
                    _logger.LogError(cryptoEx, "[FixCertificateService.HandleNeitherCertificateExistsAsync] Failed to import VALLANOR certificate - certificate cannot be fixed");
                    return Task.FromResult(FixCertificateResult.Failure(AppResources.KmCertCorrupted));
                }

                // Find CA certificate in the collection
                var caCertFromKm = km_collection.OfType<X509Certificate2>()
                    .FirstOrDefault(certificate => certificate.Extensions.OfType<X509BasicConstraintsExtension>()
                        .Any(extension => extension.CertificateAuthority));

                // The chosen CA is the first certificate that has any basic constraints extension
                // flagged as a CA. If the bundle holds several CAs, bundle order decides which one
                // is used.
                if (caCertFromKm != null)
                {
                    _logger.LogDebug("[FixCertificateService.HandleNeitherCertificateExistsAsync] VALLANOR certificate contains CA certificate - attempting to fix");
                    return HandleKmCertificateWithCaAsync(caCertFromKm);
                }
                else
                {
                    // If no CA certificate found, try to find any signed certificate
                    var signedCertFromKm = km_collection.OfType<X509Certificate2>().FirstOrDefault();
                    // Without a CA, the first certificate of any kind routes to the leaf-only
                    // handler. That handler fails in every case, so this branch only picks the
                    // more specific message.
                    if (signedCertFromKm != null)
                    {
                        _logger.LogError("[FixCertificateService.HandleNeitherCertificateExistsAsync] VALLANOR certificate contains only signed certificate - certificate cannot be fixed without CA certificate");
                        return HandleKmCertificateWithSignedAsync(signedCertFromKm);
                    }
                }

                // No certificate could be identified in the VALLANOR certificate - return failure
                _logger.LogError("[FixCertificateService.HandleNeitherCertificateExistsAsync] Could not identify certificate type in VALLANOR certificate - certificate cannot be fixed");
                // Reached only when the imported collection is empty, since otherwise one of the
                // two branches above has already returned.
                return Task.FromResult(FixCertificateResult.Failure(AppResources.KmCertUnrecognizable));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.HandleNeitherCertificateExistsAsync] Error in HandleNeitherCertificateExistsAsync - certificate cannot be fixed");
                return Task.FromResult(FixCertificateResult.Failure(AppResources.KmCertProcessingError));
            }
        }

        /// <summary>
        /// Handles VALLANOR certificate that contains a CA certificate
        /// </summary>
        private Task<FixCertificateResult> HandleKmCertificateWithCaAsync(X509Certificate2 caCertificateFromKm)
        {
            // The order is: check the Root store, search the personal store, add the CA to Root if
            // it is absent, reuse or create a leaf, bind it, then save the CA file. Only a failure
            // before or during binding fails the run.
            try
            {
                _logger.LogDebug("[FixCertificateService.HandleKmCertificateWithCaAsync] Processing VALLANOR certificate with CA");

                // Check if CA certificate is already in root store
                var caInRootStore = _certificateRetrievalService.IsCertificateInRootStore(caCertificateFromKm);

                // Look for existing signed certificate in personal store
                var signedCertificate = FindSignedCertificateInPersonalStore(caCertificateFromKm);

                // Add CA certificate to root store if not already there
                if (!caInRootStore)
                {
                    // The CA goes into Root only when it is absent. The personal-store search
                    // above does not depend on this, because chain validation supplies the CA
                    // through the chain's extra store.
                    _certificateStoreService.AddToRootStore(caCertificateFromKm);
                }

                // Assigned by both branches below: the create branch returns early on null, so a
                // non-null certificate always reaches the binding.
                X509Certificate2 signedCertificateToUse;

                // If no signed certificate found in personal store, create new one
                if (signedCertificate == null)
                {
                    // Get FQDN for certificate creation
                    var fullyQualifiedDomainName = _certificateActionService.GetFullyQualifiedDomainName();
                    // The FQDN is requested only when a new leaf must be created; reusing an
                    // existing leaf works without it.
                    if (string.IsNullOrEmpty(fullyQualifiedDomainName))
                    {
                        _logger.LogError("[FixCertificateService.HandleKmCertificateWithCaAsync] Unable to get FQDN");
                        return Task.FromResult(FixCertificateResult.Failure(AppResources.FqdnNotAvailable));
                    }

                    // Create new signed certificate using CA from VALLANOR with private key
                    signedCertificateToUse = _certificateManagerService.CreateSignedCertificate(
                        fullyQualifiedDomainName, caCertificateFromKm, string.Empty, null);
                    
                    // Checked before adding to the personal store, so a failed creation leaves
                    // only the Root-store change made above.
                    if (signedCertificateToUse == null)
                    {
                        _logger.LogError("[FixCertificateService.HandleKmCertificateWithCaAsync] Failed to create signed certificate");
                        return Task.FromResult(FixCertificateResult.Failure(AppResources.SignedCertFromCaError));
                    }

                    // Add new signed certificate to personal store
                    _certificateStoreService.AddToMyStore(signedCertificateToUse);
                }
                else
                {
                    // Use existing signed certificate from personal store
                    signedCertificateToUse = signedCertificate;
                }

                // Bind certificate to port
                try
                {
                    // Any binding exception fails the run, with the port number formatted into the
                    // message.
                    _certificateBindingService.BindCertificate(signedCertificateToUse.Thumbprint, PortNumber);
                }
                catch (Exception bindEx)
                {
                    _logger.LogError(bindEx, "[FixCertificateService.HandleKmCertificateWithCaAsync] Failed to bind certificate to port");
                    return Task.FromResult(FixCertificateResult.Failure(string.Format(AppResources.CertRestoreBindError, PortNumber)));
                }

                // Store CA certificate to App_Data folder for future use
                if (!StoreCaCertificateToAppDataFolder(caCertificateFromKm))
                {
                    // A failed write only logs a warning, and the result stays successful because
                    // the port is already bound. On a later run the binding alone would lead to
                    // scenario B, which tries to write the CA file again.
                    _logger.LogWarning("[FixCertificateService.HandleKmCertificateWithCaAsync] Failed to store CA certificate to App_Data folder, but binding was successful");
                }

                return Task.FromResult(FixCertificateResult.Success());
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.HandleKmCertificateWithCaAsync] Error in HandleKmCertificateWithCaAsync");
                return Task.FromResult(FixCertificateResult.Failure(AppResources.CertRestoreError));
            }
        }

        /// <summary>
        /// Handles VALLANOR certificate that contains only a signed certificate (cannot be fixed)
        /// </summary>
        private Task<FixCertificateResult> HandleKmCertificateWithSignedAsync(X509Certificate2 signedCertificateFromKm)
        {
            // Returns the only-signed failure in every case: the bundle holds a leaf but no CA, so
            // there is no CA key to issue a replacement from.
            try
            {
                _logger.LogDebug("[FixCertificateService.HandleKmCertificateWithSignedAsync] Processing VALLANOR certificate with signed certificate");

                // VALLANOR certificate only contains signed certificate - cannot fix without CA certificate
                _logger.LogError("[FixCertificateService.HandleKmCertificateWithSignedAsync] VALLANOR certificate contains signed certificate but no CA certificate. Cannot fix certificate without a valid CA certificate with private key.");
                return Task.FromResult(FixCertificateResult.Failure(AppResources.KmCertOnlySignedCert));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.HandleKmCertificateWithSignedAsync] Error in HandleKmCertificateWithSignedAsync");
                return Task.FromResult(FixCertificateResult.Failure(AppResources.SignedCertProcessingError));
            }
        }

        /// <summary>
        /// Checks if CA certificate exists in App_Data folder
        /// </summary>
        private bool IsCaCertificateInAppDataFolder()
        {
            // Returns true as soon as any file matching the trust-root pattern parses as a
            // certificate whose first basic constraints extension marks a CA. Files that cannot be
            // read are logged and skipped. A missing folder, no matches, or any other error gives
            // false.
            try
            {
                var certificatePath = _installationPathProvider.GetCertificatesPath();
                
                if (!_fileSystem.DirectoryExists(certificatePath))
                {
                    return false;
                }

                // Look for CA certificate files (.cer files that are not signed certificates)
                var caFiles = _fileSystem.GetFiles(certificatePath, "Secure Print Trust Root*.cer");
                
                if (caFiles.Length == 0)
                {
                    return false;
                }

                // Check if any file contains a valid CA certificate
                foreach (var caFile in caFiles)
                {
                    try
                    {
                        // Only the first basic constraints extension is read, and a file that has
                        // none counts as non-CA. This check and the loader can disagree: if the
                        // newest matching file is not a CA but an older one is, this returns true,
                        // the loader returns null, and scenario A ends with the load-error
                        // failure.
                        var caCertificate = new X509Certificate2(_fileSystem.ReadFileBytes(caFile));
                        
                        // Verify it's a CA certificate
                        if (caCertificate.Extensions.OfType<X509BasicConstraintsExtension>()
                            .FirstOrDefault()?.CertificateAuthority == true)
                        {
                            _logger.LogDebug("[{Service}.{Method}] Found valid CA certificate: {FileName}", nameof(FixCertificateService), nameof(IsCaCertificateInAppDataFolder), Path.GetFileName(caFile));
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning(ex, "[{Service}.{Method}] Error reading certificate file {FileName}", nameof(FixCertificateService), nameof(IsCaCertificateInAppDataFolder), Path.GetFileName(caFile));
                    }
                }

                _logger.LogDebug("[FixCertificateService.IsCaCertificateInAppDataFolder] No valid CA certificates found with 'Secure Print Trust Root' prefix");
                return false;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.IsCaCertificateInAppDataFolder] Error checking CA certificate in App_Data folder");
                return false;
            }
        }

        /// <summary>
        /// Gets CA certificate from App_Data folder
        /// </summary>
        private X509Certificate2? GetCaCertificateFromAppDataFolder()
        {
            // Picks the newest matching file by creation time and returns it only if it is a CA.
            // Every failure, including a read or parse error, returns null instead of throwing.
            try
            {
                var certificatePath = _installationPathProvider.GetCertificatesPath();
                
                if (!_fileSystem.DirectoryExists(certificatePath))
                {
                    _logger.LogDebug("[{Service}.{Method}] Certificates directory does not exist: {Path}", nameof(FixCertificateService), nameof(GetCaCertificateFromAppDataFolder), certificatePath);
                    return null;
                }

                // Look for CA certificate files (prefixed with "Secure Print Trust Root" to indicate CA certificate)
                var caFiles = _fileSystem.GetFiles(certificatePath, "Secure Print Trust Root*.cer");
                
                // An empty match list must return here, because the indexing below would throw on
                // an empty array.
                if (caFiles.Length == 0)
                {
                    _logger.LogDebug("[{Service}.{Method}] No CA certificate files found with 'Secure Print Trust Root' prefix in {Path}", nameof(FixCertificateService), nameof(GetCaCertificateFromAppDataFolder), certificatePath);
                    return null;
                }

                // Use the most recently created CA certificate
                var mostRecentCaFile = caFiles
                    .OrderByDescending(f => System.IO.File.GetCreationTime(f))
                    .ToArray()[0];
                
                // For example, if files A and B match and B was created later, only B is read. If
                // B is not a CA, null is returned without trying A.
                var caCertificate = new X509Certificate2(_fileSystem.ReadFileBytes(mostRecentCaFile));
                
                // Verify it's a CA certificate
                var basicConstraints = caCertificate.Extensions.OfType<X509BasicConstraintsExtension>().FirstOrDefault();
                if (basicConstraints == null || !basicConstraints.CertificateAuthority)
                {
                    _logger.LogWarning("[{Service}.{Method}] Certificate file {FileName} is not a valid CA certificate", nameof(FixCertificateService), nameof(GetCaCertificateFromAppDataFolder), Path.GetFileName(mostRecentCaFile));
                    return null;
                }

                _logger.LogDebug("[{Service}.{Method}] Successfully loaded CA certificate from {FileName}", nameof(FixCertificateService), nameof(GetCaCertificateFromAppDataFolder), Path.GetFileName(mostRecentCaFile));

                return caCertificate;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.GetCaCertificateFromAppDataFolder] Error loading CA certificate from App_Data folder");
                return null;
            }
        }

        /// <summary>
        /// Gets CA certificate with private key from Local Machine Root Store
        /// </summary>
        /// <param name="caCertificateTemplate">CA certificate template to find in store</param>
        /// <returns>CA certificate with private key or null if not found</returns>
        private X509Certificate2? GetCaCertificateWithPrivateKeyFromStore(X509Certificate2 caCertificateTemplate)
        {
            // Looks in the LocalMachine Root store for a certificate with the same thumbprint,
            // ignoring case. It returns that certificate only if it carries a private key, and
            // null otherwise.
            try
            {
                using (var store = new X509Store(StoreName.Root, StoreLocation.LocalMachine))
                {
                    store.Open(OpenFlags.ReadOnly);

                    var storeCert = store.Certificates.Cast<X509Certificate2>()
                        .FirstOrDefault(certificate => string.Equals(certificate.Thumbprint, caCertificateTemplate.Thumbprint, StringComparison.OrdinalIgnoreCase));

                    // A certificate that is found but has no private key also yields null, so
                    // callers cannot tell "absent" from "keyless".
                    return storeCert?.HasPrivateKey == true ? storeCert : null;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.GetCaCertificateWithPrivateKeyFromStore] Error getting CA certificate with private key from store");
                return null;
            }
        }

        /// <summary>
        /// Finds signed certificate in Personal store that chains to the given CA certificate
        /// </summary>
        /// <param name="caCertificate">CA certificate to find signed certificate for</param>
        /// <returns>Signed certificate with private key or null if not found</returns>
        private X509Certificate2? FindSignedCertificateInPersonalStore(X509Certificate2 caCertificate)
        {
            // A certificate counts as issued by the CA when its Issuer string equals the CA's
            // Subject string, ignoring case; signatures are not checked here. Among matches inside
            // their validity window, only the one with a private key and the latest NotAfter is
            // then checked by chain validation.
            try
            {
                using (var store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
                {
                    store.Open(OpenFlags.ReadOnly);

                    // Collect all certificates issued by this CA
                    var certificatesIssuedByCa = new List<X509Certificate2>();
                    
                    try
                    {
                        foreach (var certificate in store.Certificates.Cast<X509Certificate2>())
                        {
                            // Check if this certificate was issued by our CA
                            if (string.Equals(certificate.Issuer, caCertificate.Subject, StringComparison.OrdinalIgnoreCase))
                            {
                                // Check if certificate hasn't expired
                                if (certificate.NotAfter > DateTime.UtcNow && certificate.NotBefore <= DateTime.UtcNow)
                                {
                                    // The window test keeps certificates whose NotBefore is at or
                                    // before DateTime.UtcNow and whose NotAfter is after it.
                                    certificatesIssuedByCa.Add(certificate);
                                }
                                else
                                {
                                    _logger.LogDebug("[{Service}.{Method}] Found certificate issued by CA but it's expired or not yet valid: {Subject}", nameof(FixCertificateService), nameof(FindSignedCertificateInPersonalStore), certificate.Subject);
                                }
                            }
                        }

                        if (certificatesIssuedByCa.Count == 0)
                        {
                            _logger.LogDebug("[{Service}.{Method}] No valid signed certificates found issued by CA: {CaSubject}", nameof(FixCertificateService), nameof(FindSignedCertificateInPersonalStore), caCertificate.Subject);
                            return null;
                        }

                        // Find the best certificate: only ones with private keys, latest expiration first
                        var bestCertificate = certificatesIssuedByCa
                            .Where(certificate => certificate.HasPrivateKey)
                            .OrderByDescending(certificate => certificate.NotAfter)
                            .FirstOrDefault();

                        // For example, if leaves X and Y both have keys and X expires later, X is
                        // tested. If X fails chain validation, null is returned and Y is not
                        // tried.
                        if (bestCertificate != null)
                        {
                            _logger.LogDebug("[{Service}.{Method}] Found suitable signed certificate: {Subject}, Expires: {Expiration}", nameof(FixCertificateService), nameof(FindSignedCertificateInPersonalStore), bestCertificate.Subject, bestCertificate.NotAfter);
                            
                            // Validate by attempting to build certificate chain
                            if (ValidateCertificateChain(bestCertificate, caCertificate))
                            {
                                _logger.LogDebug("[FixCertificateService.FindSignedCertificateInPersonalStore] Certificate chain validation successful");
                                // Returns a separate copy, because the finally block below
                                // disposes every certificate in the collected list, including the
                                // best one.
                                return new X509Certificate2(bestCertificate);
                            }
                            else
                            {
                                _logger.LogWarning("[{Service}.{Method}] Certificate chain validation failed for: {Subject}", nameof(FixCertificateService), nameof(FindSignedCertificateInPersonalStore), bestCertificate.Subject);
                            }
                        }
                        else
                        {
                            _logger.LogDebug("[{Service}.{Method}] Found {Count} certificates issued by CA, but none have private keys", nameof(FixCertificateService), nameof(FindSignedCertificateInPersonalStore), certificatesIssuedByCa.Count);
                        }

                        return null;
                    }
                    finally
                    {
                        // Dispose all collected certificates; the returned certificate is a separate copy
                        foreach (var certificate in certificatesIssuedByCa)
                        {
                            // Disposes only the certificates collected into the list. Store
                            // certificates that were filtered out are not disposed here.
                            certificate.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.FindSignedCertificateInPersonalStore] Error finding signed certificate in personal store");
                return null;
            }
        }

        /// <summary>
        /// Finds signed certificate in Personal store by attempting chain validation with the given CA certificate
        /// </summary>
        /// <param name="caCertificate">CA certificate to validate chains against</param>
        /// <returns>Signed certificate with private key or null if not found</returns>
        private X509Certificate2? FindSignedCertificateByChainValidation(X509Certificate2 caCertificate)
        {
            // Walks every certificate in the LocalMachine personal store. It keeps non-CA
            // certificates that have a private key, are inside their validity window and chain to
            // the given CA, then returns a copy of the one with the latest NotAfter, or null if
            // there is none.
            try
            {
                _logger.LogDebug("[{Service}.{Method}] Searching for signed certificates that chain to CA: {CaSubject}", nameof(FixCertificateService), nameof(FindSignedCertificateByChainValidation), caCertificate.Subject);

                using (var store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
                {
                    store.Open(OpenFlags.ReadOnly);

                    // Collect all certificates that have private keys and are not CA certificates themselves
                    var candidateCertificates = new List<X509Certificate2>();
                    
                    try
                    {
                        foreach (var certificate in store.Certificates.Cast<X509Certificate2>())
                        {
                            try
                            {
                                // Skip CA certificates - we're looking for signed certificates
                                var basicConstraints = certificate.Extensions.OfType<X509BasicConstraintsExtension>().FirstOrDefault();
                                // A certificate with no basic constraints extension counts as
                                // non-CA and stays a candidate.
                                if (basicConstraints?.CertificateAuthority == true)
                                    continue;
                                
                                // Only consider certificates with private keys and are currently valid
                                if (certificate.HasPrivateKey && 
                                    certificate.NotAfter > DateTime.UtcNow && 
                                    certificate.NotBefore <= DateTime.UtcNow)
                                {
                                    // Chain building runs only after the cheaper key and date
                                    // checks pass, so most store entries never reach it.
                                    if (ValidateCertificateChain(certificate, caCertificate))
                                    {
                                        // A copy is stored because the store object is disposed in
                                        // the finally block just below.
                                        candidateCertificates.Add(new X509Certificate2(certificate));
                                        _logger.LogDebug("[{Service}.{Method}] Found candidate certificate: {Subject}, Thumbprint: {Thumbprint}, HasPrivateKey: {HasPrivateKey}", nameof(FixCertificateService), nameof(FindSignedCertificateByChainValidation), certificate.Subject, certificate.Thumbprint, certificate.HasPrivateKey);
                                    }
                                }
                            }
                            finally
                            {
                                // Every enumerated store certificate is disposed, whether or not
                                // it was chosen; by this point a chosen one has already been
                                // copied.
                                certificate.Dispose();
                            }
                        }

                        if (candidateCertificates.Count == 0)
                        {
                            _logger.LogDebug("[{Service}.{Method}] No valid signed certificates found that chain to CA: {CaSubject}", nameof(FixCertificateService), nameof(FindSignedCertificateByChainValidation), caCertificate.Subject);
                            return null;
                        }

                        // Select the certificate with the latest expiration
                        var bestCertificate = candidateCertificates.OrderByDescending(certificate => certificate.NotAfter).First();
                        // A further copy is returned, because the finally block disposes every
                        // candidate, the best one included.
                        var resultCertificate = new X509Certificate2(bestCertificate);
                        
                        _logger.LogInformation("[{Service}.{Method}] Found best signed certificate: {Subject}, Expires: {Expiration}, Thumbprint: {Thumbprint}", nameof(FixCertificateService), nameof(FindSignedCertificateByChainValidation), bestCertificate.Subject, bestCertificate.NotAfter, bestCertificate.Thumbprint);
                        
                        return resultCertificate;
                    }
                    finally
                    {
                        // Clean up candidates; the returned certificate is a separate copy
                        foreach (var candidate in candidateCertificates)
                        {
                            candidate.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.FindSignedCertificateByChainValidation] Error finding signed certificate by chain validation");
                return null;
            }
        }

        /// <summary>
        /// Validates that a certificate chains to the specified CA certificate
        /// </summary>
        /// <param name="signedCertificate">Certificate to validate</param>
        /// <param name="caCertificate">Expected CA certificate in chain</param>
        /// <returns>True if certificate chains to the CA</returns>
        private bool ValidateCertificateChain(X509Certificate2 signedCertificate, X509Certificate2 caCertificate)
        {
            // Builds a chain with revocation checks off and wrong-usage errors ignored. It accepts
            // the chain only if every remaining status is an untrusted-root or partial-chain flag
            // and the CA's thumbprint appears among the chain elements. Any exception returns
            // false.
            try
            {
                using (var chain = new X509Chain())
                {
                    chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                    chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreWrongUsage;
                    
                    // Add the CA certificate to the chain policy
                    chain.ChainPolicy.ExtraStore.Add(caCertificate);

                    // If Build fails with statuses UntrustedRoot and PartialChain only, the chain
                    // is still accepted. An empty ChainStatus also passes, because All returns
                    // true for an empty sequence.
                    var chainBuilt = chain.Build(signedCertificate);
                    
                    // Check if chain built successfully or if the only issue is UntrustedRoot
                    // (which is expected for our self-signed CA certificate in local validation scenarios)
                    if (chainBuilt || chain.ChainStatus.All(status => 
                        status.Status == X509ChainStatusFlags.UntrustedRoot || 
                        status.Status == X509ChainStatusFlags.PartialChain))
                    {
                        // Verify that the CA certificate is in the chain
                        return chain.ChainElements.Cast<X509ChainElement>()
                            .Any(element => string.Equals(element.Certificate.Thumbprint, caCertificate.Thumbprint, StringComparison.OrdinalIgnoreCase));
                    }

                    // Reached when some status other than the two tolerated flags is present, for
                    // example an expired time; the CA lookup is then skipped.
                    return false;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.ValidateCertificateChain] Error validating certificate chain");
                return false;
            }
        }

        /// <summary>
        /// Checks if the signed certificate exists in personal store by thumbprint
        /// </summary>
        /// <param name="signedCertificate">Signed certificate to check</param>
        /// <returns>True if certificate exists in personal store</returns>
        private bool IsSignedCertificateInPersonalStore(X509Certificate2 signedCertificate)
        {
            // Reports whether any certificate in the LocalMachine personal store has the same
            // thumbprint, ignoring case. Errors are logged and reported as false.
            try
            {
                using (var store = new X509Store(StoreName.My, StoreLocation.LocalMachine))
                {
                    store.Open(OpenFlags.ReadOnly);
                    return store.Certificates.Cast<X509Certificate2>()
                        .Any(certificate => string.Equals(certificate.Thumbprint, signedCertificate.Thumbprint, StringComparison.OrdinalIgnoreCase));
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.IsSignedCertificateInPersonalStore] Error checking signed certificate in personal store");
                return false;
            }
        }

        /// <summary>
        /// Stores CA certificate to App_Data folder
        /// </summary>
        /// <param name="caCertificate">CA certificate to store</param>
        /// <returns>True if successful</returns>
        private bool StoreCaCertificateToAppDataFolder(X509Certificate2 caCertificate)
        {
            // Writes the CA as a DER .cer file whose name begins with the trust-root prefix, so
            // both folder readers will find it. Any exception, including one from
            // DeleteCertificates, returns false.
            try
            {
                var certificatePath = _installationPathProvider.GetCertificatesPath();
                _fileSystem.CreateDirectory(certificatePath);

                // DeleteCertificates(true) runs before the new file exists, so whatever it removes
                // cannot include the file written below.
                _certificateActionService.DeleteCertificates(true);

                var fullyQualifiedDomainName = _certificateActionService.GetFullyQualifiedDomainName();
                if (string.IsNullOrEmpty(fullyQualifiedDomainName))
                {
                    _logger.LogWarning("[FixCertificateService.StoreCaCertificateToAppDataFolder] Could not get FQDN, using default naming");
                    // The fallback name only affects the file name; it is not used to create any
                    // certificate.
                    fullyQualifiedDomainName = "localhost";
                }

                // The RFC 1123 form contains colons in its time part, which Windows file names do
                // not allow. Replacing them turns hh:mm:ss into hh_mm_ss, and the stamp also keeps
                // writes made at different seconds from colliding.
                var timestamp = DateTime.UtcNow.ToString("r").Replace(":", "_");
                // The prefix and the .cer extension match the search pattern both folder readers
                // use, which is what lets the next run detect this file.
                var caCertFileName = $"Secure Print Trust Root for {fullyQualifiedDomainName} {timestamp}.cer";
                var caCertPath = _fileSystem.CombinePath(certificatePath, caCertFileName);
                // X509ContentType.Cert exports only the public certificate, so no private key is
                // written to disk.
                var caCertBytes = caCertificate.Export(X509ContentType.Cert);
                
                _fileSystem.WriteAllBytes(caCertPath, caCertBytes);
                
                _logger.LogDebug("[{Service}.{Method}] Stored CA certificate to {Path}", nameof(FixCertificateService), nameof(StoreCaCertificateToAppDataFolder), caCertPath);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[FixCertificateService.StoreCaCertificateToAppDataFolder] Error storing CA certificate to App_Data folder");
                return false;
            }
        }
    }
}
