/*
 * Maps an SSL port binding or a certificate to a CA certificate that the local machine trusts. For
 * the port path, netsh runs through the injected process runner and the bound certificate hash is
 * parsed from its text. That hash is looked up in the machine Personal store, the certificate's
 * chain is built, and the code walks back toward an entry in the machine Root store; when the
 * chain cannot be built it falls back to matching the issuer name against Root subjects. A
 * separate path keeps only Personal store certificates that have a private key and whose chain
 * ends at a self-signed root in the Root store with no disallowed status flags. Public methods log
 * failures and return empty string, null, false or an empty collection rather than throwing, so
 * callers must test for those values. Each lookup opens its own read-only store, and no state is
 * kept between calls beyond the injected logger and runner.
 */
using Microsoft.Extensions.Logging;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>
    /// Queries the HTTP.SYS SSL binding and the local machine certificate stores to locate the bound
    /// certificate and its issuing CA, and to list certificates with private keys and a trusted chain.
    /// </summary>
    public class CertificateRetrievalService : ICertificateRetrievalService
    {
        private readonly ILogger<CertificateRetrievalService> _logger;
        /// <summary>
        /// Runs the external command; its string result is the text that the hash pattern is
        /// matched against.
        /// </summary>
        private readonly IProcessRunner _processRunner;  
        /// <summary>
        /// Captures the run of hex digits after the "Certificate Hash" label, allowing spaces
        /// around the colon; for "Certificate Hash      : 1a2b3c" group 1 is "1a2b3c". Only the
        /// first match in the output is used.
        /// </summary>
        private const string CertificateHashRegexPattern = @"Certificate Hash\s*:\s*([A-Fa-f0-9]+)";
        /// <summary>
        /// The command is passed to cmd.exe with /c, so the port number is simply appended to the
        /// argument text.
        /// </summary>
        private const string ProcessFileName = "cmd.exe";
        public const string extractBoundCertificateCommand = "/c netsh http show sslcert ipport=0.0.0.0:";

        public CertificateRetrievalService(ILogger<CertificateRetrievalService> logger, IProcessRunner processRunner)
        {
            _logger = logger;
            _processRunner = processRunner;
        }

        /// <summary>
        /// Returns the thumbprint of the CA found for the bound certificate, while the out
        /// parameter receives the bound certificate's own hash; both are empty when nothing is
        /// bound or any step throws.
        /// </summary>
        public string GetCertificateThumbprintFromPort(int portNumber, out string signedThumbprint)
        {
            try
            {
                _logger.LogInformation(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCertificateThumbprintFromPort)}] " +
                    "Fetching certificate from port");

                var bindingOutput = _processRunner.Run(ProcessFileName, $"{extractBoundCertificateCommand}{portNumber}");
                var match = Regex.Match(bindingOutput, CertificateHashRegexPattern);

                if (match.Success)
                {
                    var thumbprint = match.Groups[1].Value;
                    // The out value is set before the CA lookup, so a caller still gets the bound
                    // hash even when the CA lookup below returns empty.
                    signedThumbprint = thumbprint;

                    _logger.LogDebug(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(GetCertificateThumbprintFromPort)}] " +
                        $"Thumbprint value from port : {thumbprint}");

                    // The hash goes straight to the Personal store lookup; if that certificate is
                    // not installed locally, the result is empty.
                    return GetCACertificateDetailsBySignedThumbprint(thumbprint);
                }

                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCertificateThumbprintFromPort)}] " +
                    "Certificate not found on port");

                // C# requires the out parameter to be assigned on every return path, including
                // this one and the catch block.
                signedThumbprint = string.Empty;
                return string.Empty;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCertificateThumbprintFromPort)}] " +
                    "Error retrieving certificate thumbprint from port");
                signedThumbprint = string.Empty;
                return string.Empty;
            }
        }

        /// <summary>
        /// Resolves a CA through the chain logic, then confirms that exact certificate exists in
        /// the machine Root store by thumbprint. If the chain walk settled on an intermediate
        /// issuer that is not in the Root store, the confirmation fails and the result is empty.
        /// </summary>
        public string GetCACertificateDetailsBySignedThumbprint(string signedCertificateThumbprint)
        {
            try
            {
                _logger.LogInformation(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCACertificateDetailsBySignedThumbprint)}] " +
                    "Fetching CA certificate details");

                // First, get the CA certificate from the signed certificate's issuer
                var caCertificate = GetCaCertificateFromSignedCertificate(signedCertificateThumbprint);
                // Null here covers three cases: the signed certificate is missing from the
                // Personal store, no CA could be derived from its chain, or an error occurred.
                if (caCertificate == null)
                {
                    _logger.LogDebug(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(GetCACertificateDetailsBySignedThumbprint)}] " +
                        "CA certificate not found in root store");
                    return string.Empty;
                }

                // Search root store for certificate matching by thumbprint
                using var rootStore = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                rootStore.Open(OpenFlags.ReadOnly);

                // Spaces are stripped only from the store side, and the comparison ignores case.
                var rootCaCertificate = rootStore.Certificates
                    .Cast<X509Certificate2>()
                    .FirstOrDefault(rootCert => string.Equals(rootCert.Thumbprint?.Replace(" ", ""), caCertificate.Thumbprint, StringComparison.OrdinalIgnoreCase));

                if (rootCaCertificate != null)
                {
                    _logger.LogDebug(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(GetCACertificateDetailsBySignedThumbprint)}] " +
                        $"Matching CA certificate found in Root store: {rootCaCertificate.Subject}");
                    // The thumbprint text comes from the Root store copy rather than the chain
                    // copy; the two match case-insensitively by the comparison above.
                    return rootCaCertificate.Thumbprint ?? string.Empty;
                }

                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCACertificateDetailsBySignedThumbprint)}] " +
                    "Matching CA certificate was not found in Root store");
                return string.Empty;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCACertificateDetailsBySignedThumbprint)}] " +
                    "Error occurred while getting certificate from store");
                return string.Empty;
            }
        }

        /// <summary>
        /// Finds the certificate in the machine Personal store by thumbprint and hands it to the
        /// chain extraction. A null thumbprint makes the Replace call throw inside the try, so the
        /// method logs and returns null.
        /// </summary>
        public X509Certificate2? GetCaCertificateFromSignedCertificate(string signedThumbprint)
        {
            try
            {
                    // Find the signed certificate in Personal store
                    using var myStore = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                    myStore.Open(OpenFlags.ReadOnly);

                    // Spaces are removed and case is ignored on both sides, so "ab 12 cd" matches
                    // a stored "AB12CD".
                    var certificate = myStore.Certificates
                        .Cast<X509Certificate2>()
                        .FirstOrDefault(certificate => string.Equals(certificate.Thumbprint?.Replace(" ", ""), signedThumbprint.Replace(" ", ""), StringComparison.OrdinalIgnoreCase));

                    if (certificate == null)
                    {
                        _logger.LogDebug(
                            $"[{nameof(CertificateRetrievalService)}.{nameof(GetCaCertificateFromSignedCertificate)}] " +
                            $"Signed certificate not found in Personal store");
                        // Returning null here stops the chain logic from running at all.
                        return null;
                    } 

                // Extract root CA certificate from the chain
                return ExtractRootCaFromCertificateChain(certificate);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCaCertificateFromSignedCertificate)}] " +
                    "Error retrieving CA certificate");
                return null;
            }
        }

        /// <summary>
        /// Builds a chain for the certificate and picks a CA from it. If the build fails, it falls
        /// back to an issuer-name match in the Root store; a one-element chain goes to the
        /// self-signed handler; otherwise the chain is walked from the top.
        /// </summary>
        private X509Certificate2? ExtractRootCaFromCertificateChain(X509Certificate2 certificate)
        {
            try
            {
                using var chain = new X509Chain();
                // Revocation is not checked, so the build does not depend on reaching CRL or OCSP
                // endpoints.
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;

                // Build returns false for problems such as an untrusted root or an invalid time,
                // and the issuer-name fallback is then tried instead.
                if (!chain.Build(certificate))
                {
                    _logger.LogDebug(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(ExtractRootCaFromCertificateChain)}] " +
                        "Failed to build certificate chain, trying alternative approach");

                    // Alternative: get issuer certificate directly
                    return FindCaCertificateByIssuer(certificate);
                }

                // Chain should contain: [0] = end certificate, [1] = intermediate CA, [2] = root CA
                if (chain.ChainElements.Count == 1)
                {
                    // Self-signed certificate
                    return HandleSelfSignedCertificate(chain.ChainElements[0].Certificate);
                }

                // With a valid chain of two or more elements, the topmost element found in the
                // Root store is preferred.
                return FindRootCaCertificateInChain(chain);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(ExtractRootCaFromCertificateChain)}] " +
                    "Error building certificate chain");
                return null;
            }
        }

        /// <summary>
        /// Treats the certificate as self-signed when Subject and Issuer strings match ignoring
        /// case. It returns that same certificate only if its thumbprint is in the Root store; a
        /// single-element chain that is not self-signed goes to the issuer-name search.
        /// </summary>
        private X509Certificate2? HandleSelfSignedCertificate(X509Certificate2 certificate)
        {
            if (string.Equals(certificate.Subject, certificate.Issuer, StringComparison.OrdinalIgnoreCase))
            {
                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(HandleSelfSignedCertificate)}] " +
                    "Certificate is self-signed");

                if (IsCertificateInRootStore(certificate))
                {
                    return certificate;
                }

                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(HandleSelfSignedCertificate)}] " +
                    "Self-signed certificate not found in Root store");
                return null;
            }

            _logger.LogDebug(
                $"[{nameof(CertificateRetrievalService)}.{nameof(HandleSelfSignedCertificate)}] " +
                "Chain has only 1 element but certificate is not self-signed, trying to find CA by issuer");

            // A lone element whose issuer differs from its subject still gets one more chance
            // through the Root store subject match.
            return FindCaCertificateByIssuer(certificate);
        }

        /// <summary>
        /// Walks from the last element down to index 1, so the leaf at index 0 is never returned.
        /// For [leaf, intermediate, root] it checks the root first and then the intermediate,
        /// returning whichever is first found in the Root store. If neither is found, it returns
        /// the intermediate.
        /// </summary>
        private X509Certificate2? FindRootCaCertificateInChain(X509Chain chain)
        {
            for (int i = chain.ChainElements.Count - 1; i >= 1; i--)
            {
                // Each candidate check opens the Root store again, so a three-element chain may
                // open it twice.
                var candidateCert = chain.ChainElements[i].Certificate;
                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(FindRootCaCertificateInChain)}] " +
                    $"Checking chain element [{i}]: {candidateCert.Subject}");

                if (IsCertificateInRootStore(candidateCert))
                {
                    _logger.LogDebug(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(FindRootCaCertificateInChain)}] " +
                        $"Found root CA certificate in chain: {candidateCert.Subject}");
                    return candidateCert;
                }
            }

            // If no root CA found in the system, return the immediate issuer
            if (chain.ChainElements.Count >= 2)
            {
                // Element 1 is the certificate that directly issued the leaf, so it is returned
                // even when nothing in the chain is trusted locally.
                var immediateIssuer = chain.ChainElements[1].Certificate;
                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(FindRootCaCertificateInChain)}] " +
                    $"No root CA found in chain, returning immediate issuer: {immediateIssuer.Subject}");
                return immediateIssuer;
            }

            _logger.LogDebug(
                $"[{nameof(CertificateRetrievalService)}.{nameof(FindRootCaCertificateInChain)}] " +
                "Could not find suitable CA certificate in chain");
            // Only reachable with fewer than two elements; coming from the chain extraction,
            // one-element chains are already diverted earlier.
            return null;
        }

        /// <summary>
        /// Matches the signed certificate's Issuer text against Root store Subject text, ignoring
        /// case, and returns a copy of the first hit. The match rests on distinguished-name text
        /// alone, so duplicate subjects resolve to whichever certificate the store enumerates
        /// first.
        /// </summary>
        private X509Certificate2? FindCaCertificateByIssuer(X509Certificate2 signedCertificate)
        {
            try
            {
                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(FindCaCertificateByIssuer)}] " +
                    $"Looking for CA certificate with subject: {signedCertificate.Issuer}");

                // Search Root store
                using var rootStore = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                rootStore.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate2 caCert in rootStore.Certificates)
                {
                    if (string.Equals(caCert.Subject, signedCertificate.Issuer, StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.LogDebug(
                            $"[{nameof(CertificateRetrievalService)}.{nameof(FindCaCertificateByIssuer)}] " +
                            $"Found matching CA certificate in Root store: {caCert.Subject}");
                        // A new instance is built from the store entry before that entry is
                        // disposed, so the returned object belongs to the caller and stays usable.
                        var credential = new X509Certificate2(caCert);
                        caCert.Dispose();
                        return credential;
                    }
                    // Entries that do not match are disposed as the loop moves past them.
                    caCert.Dispose();
                }

                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(FindCaCertificateByIssuer)}] " +
                    $"No matching CA certificate found in Root store for issuer: {signedCertificate.Issuer}");
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(FindCaCertificateByIssuer)}] " +
                    "Error finding CA certificate by issuer");
                return null;
            }
        }

        /// <summary>
        /// Re-exports the certificate as PFX, re-imports it into a collection, and returns an
        /// exportable copy of the first entry whose basic constraints mark it as a CA. The result
        /// is null when no entry qualifies, when the input is null, or when the export or import
        /// throws.
        /// </summary>
        public X509Certificate2? GetCACertificateFromP12(X509Certificate2 Certificate)
        {
            if (Certificate == null)
            {
                _logger?.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCACertificateFromP12)}] " +
                    "Certificate parameter is null");
                return null;
            }

            // Stays null unless the loop finds a CA entry, which is also the return value when the
            // collection holds no CA.
            X509Certificate2? caCertificate = null;

            try
            {
                // Export the certificate to get a clean copy and avoid potential issues
                byte[] p12 = Certificate.Export(X509ContentType.Pfx);

                var collection = new X509Certificate2Collection();
                // Exportable is needed so the matching entry can be exported again below to make
                // the returned copy.
                collection.Import(p12, "", X509KeyStorageFlags.Exportable);

                try
                {
                    foreach (var cert in collection)
                    {
                        // Entries without a basic constraints extension are treated as non-CA and
                        // skipped.
                        var basicConstraints = cert.Extensions.OfType<X509BasicConstraintsExtension>().FirstOrDefault();
                        if (basicConstraints != null && basicConstraints.CertificateAuthority)
                        {
                            // The copy is made from freshly exported bytes, so it outlives the
                            // disposal of the collection entries. PersistKeySet keeps the key
                            // material stored after the object is released.
                            caCertificate = new X509Certificate2(cert.Export(X509ContentType.Pfx), (string?)null,
                                X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                            break;
                        }
                    }
                }
                finally
                {
                    // Every imported entry is disposed, including the one that matched, so only
                    // the copy made above survives.
                    foreach (var cert in collection)
                    {
                        cert.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex,
                $"[{nameof(CertificateRetrievalService)}.{nameof(GetCACertificateFromP12)}] " +
                "Error processing certificate");
                return null;
            }
            return caCertificate;
        }

        /// <summary>
        /// Returns the spaceless thumbprint of a Root store certificate whose Subject equals the
        /// signed certificate's Issuer, or null if either lookup fails. No chain is built here, so
        /// a certificate issued by an intermediate that is not itself in the Root store yields
        /// null.
        /// </summary>
        public string? GetIssuerThumbprintFromStore(string signedCertificateThumbprint)
        {
            try
            {
                _logger.LogInformation(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetIssuerThumbprintFromStore)}] " +
                    "Getting issuer thumbprint from store");

                // First, find the signed certificate in Personal store
                using var myStore = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                myStore.Open(OpenFlags.ReadOnly);

                X509Certificate2? signedCertificate = null;
                try
                {
                    foreach (X509Certificate2 certificate in myStore.Certificates)
                    {
                        // Unlike the Personal store lookup used by the port path, only the store
                        // side has spaces stripped; the argument is compared as given.
                        if (string.Equals(certificate.Thumbprint?.Replace(" ", ""), signedCertificateThumbprint, StringComparison.OrdinalIgnoreCase))
                        {
                            // A copy is taken because the store entries are disposed in the
                            // finally block that follows.
                            signedCertificate = new X509Certificate2(certificate);
                            break;
                        }
                    }
                }
                finally
                {
                    // Dispose all certificates
                    foreach (X509Certificate2 cert in myStore.Certificates)
                    {
                        cert.Dispose();
                    }
                }

                // Null distinguishes "signed certificate not installed" from an issuer that is
                // missing, but callers see the same null either way.
                if (signedCertificate == null)
                {
                    _logger.LogDebug(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(GetIssuerThumbprintFromStore)}] " +
                        $"Certificate with thumbprint {signedCertificateThumbprint} not found");
                    return null;
                }

                // Get the issuer name from the signed certificate
                var issuerName = signedCertificate.Issuer;

                // Now search the Root store for a certificate with matching subject
                string? issuerThumbprint = null;
                using var rootStore = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                rootStore.Open(OpenFlags.ReadOnly);

                try
                {
                    foreach (X509Certificate2 issuerCert in rootStore.Certificates)
                    {
                        if (string.Equals(issuerCert.Subject, issuerName, StringComparison.OrdinalIgnoreCase))
                        {
                            // Spaces are removed from the found thumbprint, so the returned value
                            // can be compared directly with the stripped thumbprints used
                            // elsewhere in this class.
                            issuerThumbprint = issuerCert.Thumbprint?.Replace(" ", "");
                            break;
                        }
                    }
                }
                finally
                {
                    // Dispose all certificates
                    foreach (X509Certificate2 cert in rootStore.Certificates)
                    {
                        cert.Dispose();
                    }
                    // The signed copy is released only after its Issuer text has been read into a
                    // string.
                    signedCertificate?.Dispose();
                }

                return issuerThumbprint;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetIssuerThumbprintFromStore)}] " +
                    "Unexpected error occurred while getting issuer thumbprint from store");
                return null;
            }
        }

        /// <summary>
        /// Filters the machine Personal store to certificates that have a private key and pass the
        /// full trust check. The certificates in the returned collection are not disposed here, so
        /// the caller owns them; if any step throws, an empty collection is returned and partial
        /// results are dropped.
        /// </summary>
        public X509Certificate2Collection GetCertificatesWithPrivateKeys()
        {
            try
            {
                _logger.LogInformation(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCertificatesWithPrivateKeys)}] " +
                    "Getting certificates with private keys and complete chain of trust from Personal store");

                using var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);

                var certificatesWithPrivateKeys = new X509Certificate2Collection();

                // Each enumerated certificate is either disposed when rejected or handed over in
                // the result, never both.
                foreach (X509Certificate2 certificate in store.Certificates)
                {
                    if (!certificate.HasPrivateKey)
                    {
                        certificate.Dispose();
                        continue;
                    }

                    // Check if the certificate has a complete chain of trust up to a root CA
                    if (!HasCompleteChainOfTrust(certificate))
                    {
                        _logger.LogDebug(
                            $"[{nameof(CertificateRetrievalService)}.{nameof(GetCertificatesWithPrivateKeys)}] " +
                            $"Certificate {certificate.Subject} has private key but incomplete chain of trust - excluding");
                        certificate.Dispose();
                        continue;
                    }

                    // Only certificates that pass both the private-key test and the trust check
                    // reach the result.
                    certificatesWithPrivateKeys.Add(certificate);
                }

                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCertificatesWithPrivateKeys)}] " +
                    $"Found {certificatesWithPrivateKeys.Count} certificates with private keys and complete chain of trust");

                return certificatesWithPrivateKeys;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCertificatesWithPrivateKeys)}] " +
                    "Error getting certificates with private keys");
                return new X509Certificate2Collection();
            }
        }

        /// <summary>
        /// Public entry point to the same chain extraction used by the thumbprint path, with the
        /// same fallbacks: issuer-name search when the build fails, self-signed handling for one
        /// element, and a top-down walk otherwise. A null argument is logged as a warning and
        /// returns null.
        /// </summary>
        public X509Certificate2? GetCaCertificateFromChain(X509Certificate2 certificate)
        {
            if (certificate == null)
            {
                _logger.LogWarning(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCaCertificateFromChain)}] " +
                    "Certificate parameter is null");
                return null;
            }

            try
            {
                _logger.LogInformation(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCaCertificateFromChain)}] " +
                    $"Building certificate chain for certificate {certificate.Subject}");

                // Use the existing method which handles chain-based CA fetching
                var caCert = ExtractRootCaFromCertificateChain(certificate);

                if (caCert != null)
                {
                    _logger.LogDebug(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(GetCaCertificateFromChain)}] " +
                        $"Found CA certificate: {caCert.Subject}");
                    return caCert;
                }

                _logger.LogWarning(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCaCertificateFromChain)}] " +
                    "Could not find CA certificate using any method");
                return null;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(GetCaCertificateFromChain)}] " +
                    "Error building certificate chain");
                return null;
            }
        }

        /// <summary>
        /// Compares thumbprints exactly, ignoring case but not spaces. It opens a fresh Root store
        /// on every call, and an error returns false, which looks the same as the certificate being
        /// absent.
        /// </summary>
        public bool IsCertificateInRootStore(X509Certificate2 certificate)
        {
            try
            {
                using var store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);

                foreach (X509Certificate2 cert in store.Certificates)
                {
                    // The store entry is disposed before returning true; after that only the
                    // boolean is used.
                    if (string.Equals(cert.Thumbprint, certificate.Thumbprint, StringComparison.OrdinalIgnoreCase))
                    {
                        cert.Dispose();
                        return true;
                    }
                    cert.Dispose();
                }

                return false;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(IsCertificateInRootStore)}] " +
                    "Error checking if certificate exists in root store");
                return false;
            }
        }

        /// <summary>
        /// Returns true only if, in order: the chain builds with at least one element, its last
        /// element is self-signed by string comparison, that last element is in the Root store, no
        /// intermediate carries a disallowed status, and the overall chain status holds only
        /// allowed flags. Any failure, including a null argument or an exception, gives false.
        /// </summary>
        public bool HasCompleteChainOfTrust(X509Certificate2 certificate)
        {
            if (certificate == null)
            {
                _logger.LogWarning(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                    "Certificate parameter is null");
                return false;
            }

            try
            {
                _logger.LogInformation(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                    $"Validating complete chain of trust for certificate: {certificate.Subject}");

                using var chain = new X509Chain();
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck; // Skip CRL/OCSP checks
                // NoFlag ignores no verification errors, so problems such as an expired
                // certificate make Build return false.
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                // Validity is judged at the moment of the call, in local time.
                chain.ChainPolicy.VerificationTime = DateTime.Now;

                // Build the chain
                bool isValid = chain.Build(certificate);

                // Log chain building details
                if (chain.ChainStatus.Length > 0)
                {
                    // Statuses are logged before the validity check, so failed builds still leave
                    // their reasons in the debug log.
                    foreach (var status in chain.ChainStatus)
                    {
                        _logger.LogDebug(
                            $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                            $"Chain status: {status.Status} - {status.StatusInformation}");
                    }
                }

                // Check if chain is valid
                if (!isValid || chain.ChainElements.Count == 0)
                {
                    _logger.LogWarning(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                        "Failed to build certificate chain or chain has no elements");
                    return false;
                }

                // Log chain elements for debugging
                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                    $"Chain has {chain.ChainElements.Count} certificate(s)");

                for (int i = 0; i < chain.ChainElements.Count; i++)
                {
                    _logger.LogDebug(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                        $"Chain element [{i}]: {chain.ChainElements[i].Certificate.Subject}");
                }

                // Check if we have a complete chain ending at a self-signed root CA
                var rootCert = chain.ChainElements[chain.ChainElements.Count - 1].Certificate;

                // A chain that stops at a certificate whose issuer could not be found ends on an
                // element with Subject different from Issuer, and is rejected here.
                if (!string.Equals(rootCert.Subject, rootCert.Issuer, StringComparison.OrdinalIgnoreCase))
                {
                    _logger.LogWarning(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                        $"Chain does not terminate at a self-signed root. Last cert: {rootCert.Subject}, Issuer: {rootCert.Issuer}");
                    return false;
                }

                // Verify that the root certificate is in the Root store (trusted)
                if (!IsCertificateInRootStore(rootCert))
                {
                    _logger.LogWarning(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                        $"Root certificate not found in Trusted Root store: {rootCert.Subject}");
                    return false;
                }

                // Check each intermediate certificate in the chain for validity issues (skip the root CA)
                if (!ValidateIntermediateCertificates(chain))
                {
                    return false;
                }

                // Check chain status for any critical errors
                if (!ValidateChainStatus(chain.ChainStatus))
                {
                    return false;
                }

                _logger.LogInformation(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                    $"Certificate has complete chain of trust: {certificate.Subject}");
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(CertificateRetrievalService)}.{nameof(HasCompleteChainOfTrust)}] " +
                    "Error validating certificate chain of trust");
                return false;
            }
        }

        /// <summary>
        /// Checks only the elements between the leaf and the last element. For a three-element
        /// chain only index 1 is checked; a two-element chain has nothing to check. The leaf's own
        /// problems are caught later by the overall chain status check.
        /// </summary>
        private bool ValidateIntermediateCertificates(X509Chain chain)
        {
            for (int i = 1; i < chain.ChainElements.Count - 1; i++) // Skip the root (last element)
            {
                var chainElement = chain.ChainElements[i];
                var cert = chainElement.Certificate;
                _logger.LogDebug(
                    $"[{nameof(CertificateRetrievalService)}.{nameof(ValidateIntermediateCertificates)}] " +
                    $"Verifying intermediate certificate [{i}]: {cert.Subject}");

                if (chainElement.ChainElementStatus.Length > 0)
                {
                    foreach (var status in chainElement.ChainElementStatus)
                    {
                        // Revocation-unknown and offline-revocation statuses are tolerated because
                        // revocation checking is switched off for the build; any other non-NoError
                        // status rejects the chain.
                        if (status.Status != X509ChainStatusFlags.NoError &&
                            status.Status != X509ChainStatusFlags.RevocationStatusUnknown &&
                            status.Status != X509ChainStatusFlags.OfflineRevocation)
                        {
                            _logger.LogWarning(
                                $"[{nameof(CertificateRetrievalService)}.{nameof(ValidateIntermediateCertificates)}] " +
                                $"Intermediate certificate has error: {status.Status} - {status.StatusInformation}");
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private bool ValidateChainStatus(X509ChainStatus[] chainStatuses)
        {
            foreach (var status in chainStatuses)
            {
                // The same allow-list is applied to the chain-wide statuses, so any status other
                // than these three makes the whole chain fail.
                if (status.Status != X509ChainStatusFlags.NoError &&
                    status.Status != X509ChainStatusFlags.RevocationStatusUnknown &&
                    status.Status != X509ChainStatusFlags.OfflineRevocation)
                {
                    _logger.LogWarning(
                        $"[{nameof(CertificateRetrievalService)}.{nameof(ValidateChainStatus)}] " +
                        $"Chain has critical error: {status.Status} - {status.StatusInformation}");
                    return false;
                }
            }
            return true;
        }
    }
}
