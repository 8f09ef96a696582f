using System.IO.Abstractions;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Mps.Client.Mfp.Configurator.Models;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509.Extension;
using BcX509Certificate = Org.BouncyCastle.X509.X509Certificate;
using X509V3CertificateGenerator = Org.BouncyCastle.X509.X509V3CertificateGenerator;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>
    /// Checks, loads, makes and saves the certificates of the service's HTTPS port.
    /// </summary>
    public class CertificateManager : ICertificateManager
    {
        private const int PortNumber = 4321;
        private const string CaCertificatePattern = "Secure Print Trust Root*.cer";
        private const string KmCertificateFileName = "KMCertificate.p12";
        private const int KeySize = 2048;

        /// <summary>
        /// Keys go to the machine key set and stay there, so LocalMachine store bindings can use them,
        /// and stay exportable for the KM certificate.
        /// </summary>
        private const X509KeyStorageFlags KeyStorageFlags =
            X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable;

        private readonly ICertificateRetrievalService _certificateRetrievalService;
        private readonly ICertificateStoreService _certificateStoreService;
        private readonly ICertificateActionService _certificateActionService;
        private readonly IInstallationPathProvider _installationPathProvider;
        private readonly IX509StoreFactory _storeFactory;
        private readonly IFileSystem _fileSystem;
        private readonly ILogger<CertificateManager> _logger;
        private readonly SecureRandom _random = new SecureRandom();

        public CertificateManager(
            ICertificateRetrievalService certificateRetrievalService,
            ICertificateStoreService certificateStoreService,
            ICertificateActionService certificateActionService,
            IInstallationPathProvider installationPathProvider,
            IX509StoreFactory storeFactory,
            IFileSystem fileSystem,
            ILogger<CertificateManager> logger)
        {
            _certificateRetrievalService = certificateRetrievalService;
            _certificateStoreService = certificateStoreService;
            _certificateActionService = certificateActionService;
            _installationPathProvider = installationPathProvider;
            _storeFactory = storeFactory;
            _fileSystem = fileSystem;
            _logger = logger;
        }

        public CertificateStatusModel CheckCertificateStatus()
        {
            var certificatesPath = _installationPathProvider.GetCertificatesPath();
            var status = new CertificateStatusModel
            {
                CertificateStoragePath = certificatesPath,
                AvailableCertificates = new List<string>(),
                CurrentBoundCertificate = string.Empty
            };

            try
            {
                var caThumbprint = _certificateRetrievalService.GetCertificateThumbprintFromPort(PortNumber, out var signedThumbprint);
                status.CurrentBoundCertificate = signedThumbprint;
                if (!string.IsNullOrEmpty(signedThumbprint))
                {
                    status.SignedCertificate = FindInStore(StoreName.My, signedThumbprint);
                }

                if (!string.IsNullOrEmpty(caThumbprint))
                {
                    status.CaCertificate = FindInStore(StoreName.Root, caThumbprint);
                }

                if (!_fileSystem.Directory.Exists(certificatesPath))
                {
                    return status;
                }

                foreach (var file in _fileSystem.Directory.GetFiles(certificatesPath, CaCertificatePattern))
                {
                    status.AvailableCertificates.Add(_fileSystem.Path.GetFileName(file));
                    if (!string.IsNullOrEmpty(caThumbprint) && !status.IsCertificateMatched)
                    {
                        status.IsCertificateMatched = string.Equals(ReadThumbprint(file), caThumbprint, StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[{Class}.{Method}] Error checking the certificate status", nameof(CertificateManager), nameof(CheckCertificateStatus));
            }

            return status;
        }

        public X509Certificate2 LoadCertificateFromFile(string fileName, string password)
        {
            var bytes = _fileSystem.File.ReadAllBytes(fileName);
            var extension = _fileSystem.Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".pfx" || extension == ".p12")
            {
                return new X509Certificate2(bytes, password, KeyStorageFlags);
            }

            var text = System.Text.Encoding.ASCII.GetString(bytes);
            if (text.Contains("-----BEGIN"))
            {
                return LoadPem(text, password);
            }

            return new X509Certificate2(bytes);
        }

        public bool StoreCaCertificate(X509Certificate2 caCertificate)
        {
            try
            {
                _certificateActionService.DeleteCertificates(true);
                SaveCaCertificateFile(caCertificate);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[{Class}.{Method}] Error saving the CA certificate", nameof(CertificateManager), nameof(StoreCaCertificate));
                return false;
            }
        }

        public bool StoreSignedCertificateAsKmP12(X509Certificate2 signedCertificate)
        {
            try
            {
                SaveKmCertificateFile(signedCertificate);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[{Class}.{Method}] Error saving the KM certificate", nameof(CertificateManager), nameof(StoreSignedCertificateAsKmP12));
                return false;
            }
        }

        public GeneratedCertificatesModel? GenerateCertificate()
        {
            try
            {
                var fullyQualifiedDomainName = _certificateActionService.GetFullyQualifiedDomainName();
                var caKeyPair = GenerateKeyPair();
                var caName = new X509Name($"CN=Secure Print Trust Root for {fullyQualifiedDomainName}");

                var generator = new X509V3CertificateGenerator();
                generator.SetSerialNumber(NewSerialNumber());
                generator.SetIssuerDN(caName);
                generator.SetSubjectDN(caName);
                generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
                generator.SetNotAfter(DateTime.UtcNow.AddYears(10));
                generator.SetPublicKey(caKeyPair.Public);
                generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
                generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyCertSign | KeyUsage.CrlSign));
                generator.AddExtension(X509Extensions.SubjectKeyIdentifier, false, new SubjectKeyIdentifierStructure(caKeyPair.Public));
                var caCertificate = ToX509Certificate2(generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", caKeyPair.Private, _random)), caKeyPair.Private);

                var signedCertificate = CreateSignedCertificate(fullyQualifiedDomainName, caCertificate, string.Empty, caKeyPair);
                if (signedCertificate == null)
                {
                    return null;
                }

                _certificateStoreService.AddToRootStore(caCertificate);
                _certificateStoreService.AddToMyStore(signedCertificate);
                return new GeneratedCertificatesModel { CaCertificate = caCertificate, SignedCertificate = signedCertificate };
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[{Class}.{Method}] Error generating the certificates", nameof(CertificateManager), nameof(GenerateCertificate));
                return null;
            }
        }

        public string StoreBoundCertificates(GeneratedCertificatesModel certificates)
        {
            try
            {
                _certificateActionService.DeleteCertificates(false);
                var caCertificatePath = SaveCaCertificateFile(certificates.CaCertificate);
                SaveKmCertificateFile(certificates.CaCertificate);
                return caCertificatePath;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[{Class}.{Method}] Error saving the certificates", nameof(CertificateManager), nameof(StoreBoundCertificates));
                return string.Empty;
            }
        }

        public X509Certificate2? CreateSignedCertificate(string fullyQualifiedDomainName, X509Certificate2 caCertificate,
            string alternativeNames, AsymmetricCipherKeyPair? caKeyPair)
        {
            try
            {
                var caPrivateKey = caKeyPair?.Private;
                if (caPrivateKey == null)
                {
                    using var rsa = caCertificate.GetRSAPrivateKey();
                    if (rsa == null)
                    {
                        _logger.LogError("[{Class}.{Method}] The CA certificate has no RSA private key", nameof(CertificateManager), nameof(CreateSignedCertificate));
                        return null;
                    }

                    caPrivateKey = DotNetUtilities.GetRsaKeyPair(rsa.ExportParameters(true)).Private;
                }

                var issuer = DotNetUtilities.FromX509Certificate(caCertificate);
                var keyPair = GenerateKeyPair();
                var notAfter = DateTime.UtcNow.AddYears(5);

                var subjectAlternativeNames = new List<Asn1Encodable> { new GeneralName(GeneralName.DnsName, fullyQualifiedDomainName) };
                foreach (var name in alternativeNames.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(name => name.Trim()))
                {
                    subjectAlternativeNames.Add(IPAddress.TryParse(name, out _)
                        ? new GeneralName(GeneralName.IPAddress, name)
                        : new GeneralName(GeneralName.DnsName, name));
                }

                var generator = new X509V3CertificateGenerator();
                generator.SetSerialNumber(NewSerialNumber());
                generator.SetIssuerDN(issuer.SubjectDN);
                generator.SetSubjectDN(new X509Name($"CN={fullyQualifiedDomainName}"));
                generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
                generator.SetNotAfter(notAfter < issuer.NotAfter ? notAfter : issuer.NotAfter);
                generator.SetPublicKey(keyPair.Public);
                generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(false));
                generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.KeyEncipherment));
                generator.AddExtension(X509Extensions.ExtendedKeyUsage, false, new ExtendedKeyUsage(KeyPurposeID.IdKPServerAuth));
                generator.AddExtension(X509Extensions.SubjectAlternativeName, false, new DerSequence(subjectAlternativeNames.ToArray()));
                generator.AddExtension(X509Extensions.AuthorityKeyIdentifier, false, new AuthorityKeyIdentifierStructure(issuer));
                generator.AddExtension(X509Extensions.SubjectKeyIdentifier, false, new SubjectKeyIdentifierStructure(keyPair.Public));

                var certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", caPrivateKey, _random));
                return ToX509Certificate2(certificate, keyPair.Private);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "[{Class}.{Method}] Error creating the signed certificate for {Fqdn}", nameof(CertificateManager), nameof(CreateSignedCertificate), fullyQualifiedDomainName);
                return null;
            }
        }

        /// <summary>
        /// The first certificate of the PEM text, with its private key when the text holds one. A key that
        /// can't be read with the password counts as a wrong password.
        /// </summary>
        private X509Certificate2 LoadPem(string text, string password)
        {
            BcX509Certificate? certificate = null;
            AsymmetricKeyParameter? privateKey = null;
            try
            {
                var reader = new PemReader(new StringReader(text), new PemPasswordFinder(password));
                object item;
                while ((item = reader.ReadObject()) != null)
                {
                    if (item is BcX509Certificate pemCertificate && certificate == null)
                    {
                        certificate = pemCertificate;
                    }
                    else if (item is AsymmetricCipherKeyPair keyPair)
                    {
                        privateKey = keyPair.Private;
                    }
                    else if (item is AsymmetricKeyParameter key && key.IsPrivate)
                    {
                        privateKey = key;
                    }
                }
            }
            catch (Exception ex) when (!(ex is CryptographicException))
            {
                throw new CryptographicException("The PEM content could not be read with the given password.", ex);
            }

            if (certificate == null)
            {
                throw new InvalidDataException("The PEM file holds no certificate.");
            }

            return privateKey == null ? new X509Certificate2(certificate.GetEncoded()) : ToX509Certificate2(certificate, privateKey);
        }

        /// <summary>Joins the certificate and its private key through a PKCS#12 blob with a one-time password.</summary>
        private static X509Certificate2 ToX509Certificate2(BcX509Certificate certificate, AsymmetricKeyParameter privateKey)
        {
            var password = Guid.NewGuid().ToString("N");
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("certificate", new AsymmetricKeyEntry(privateKey), new[] { new X509CertificateEntry(certificate) });
            using var stream = new MemoryStream();
            store.Save(stream, password.ToCharArray(), new SecureRandom());
            return new X509Certificate2(stream.ToArray(), password, KeyStorageFlags);
        }

        private AsymmetricCipherKeyPair GenerateKeyPair()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(_random, KeySize));
            return generator.GenerateKeyPair();
        }

        private BigInteger NewSerialNumber() => new BigInteger(64, _random).Add(BigInteger.One);

        private string SaveCaCertificateFile(X509Certificate2 caCertificate)
        {
            var certificatesPath = _installationPathProvider.GetCertificatesPath();
            _fileSystem.Directory.CreateDirectory(certificatesPath);
            var timestamp = DateTime.UtcNow.ToString("r").Replace(":", "_");
            var fileName = $"Secure Print Trust Root for {_certificateActionService.GetFullyQualifiedDomainName()} {timestamp}.cer";
            var path = _fileSystem.Path.Combine(certificatesPath, fileName);
            _fileSystem.File.WriteAllBytes(path, caCertificate.Export(X509ContentType.Cert));
            _logger.LogInformation("[{Class}.{Method}] Saved the CA certificate to {Path}", nameof(CertificateManager), nameof(SaveCaCertificateFile), path);
            return path;
        }

        private void SaveKmCertificateFile(X509Certificate2 certificate)
        {
            var kmCertificatesPath = _installationPathProvider.GetKmCertificatesPath();
            _fileSystem.Directory.CreateDirectory(kmCertificatesPath);
            var path = _fileSystem.Path.Combine(kmCertificatesPath, KmCertificateFileName);
            _fileSystem.File.WriteAllBytes(path, certificate.Export(X509ContentType.Pfx, string.Empty));
            _logger.LogInformation("[{Class}.{Method}] Saved the KM certificate to {Path}", nameof(CertificateManager), nameof(SaveKmCertificateFile), path);
        }

        private string? ReadThumbprint(string file)
        {
            try
            {
                using var certificate = new X509Certificate2(_fileSystem.File.ReadAllBytes(file));
                return certificate.Thumbprint;
            }
            catch (CryptographicException ex)
            {
                _logger.LogWarning(ex, "[{Class}.{Method}] Could not read certificate file {File}", nameof(CertificateManager), nameof(ReadThumbprint), file);
                return null;
            }
        }

        private X509Certificate2? FindInStore(StoreName storeName, string thumbprint)
        {
            using var store = _storeFactory.Create(storeName, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            return store.Certificates.Cast<X509Certificate2>()
                .FirstOrDefault(certificate => string.Equals(certificate.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase));
        }

        private sealed class PemPasswordFinder : IPasswordFinder
        {
            private readonly string _password;

            public PemPasswordFinder(string password)
            {
                _password = password ?? string.Empty;
            }

            public char[] GetPassword() => _password.ToCharArray();
        }
    }
}
