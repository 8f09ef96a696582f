using System.Security.Cryptography.X509Certificates;
using Mps.Client.Mfp.Configurator.Models;
using Org.BouncyCastle.Crypto;

namespace Mps.Client.Mfp.Configurator.Services
{
    public interface ICertificateManager
    {
        /// <summary>The certificate bound to the service port and whether its CA is the one saved in the certificates folder.</summary>
        CertificateStatusModel CheckCertificateStatus();

        /// <summary>
        /// Loads a certificate file (pfx, p12, cer, crt, der or pem). Throws CryptographicException when
        /// the password is wrong or missing.
        /// </summary>
        X509Certificate2 LoadCertificateFromFile(string fileName, string password);

        /// <summary>Replaces the CA certificate file in the certificates folder.</summary>
        bool StoreCaCertificate(X509Certificate2 caCertificate);

        /// <summary>Writes the certificate with its private key as the KM certificate (KMCertificate.p12).</summary>
        bool StoreSignedCertificateAsKmP12(X509Certificate2 signedCertificate);

        /// <summary>Makes a new CA and a server certificate for this computer and puts them in the machine stores; null on failure.</summary>
        GeneratedCertificatesModel? GenerateCertificate();

        /// <summary>Saves the generated CA as the CA certificate file and as the KM certificate; returns the CA file path, empty on failure.</summary>
        string StoreBoundCertificates(GeneratedCertificatesModel certificates);

        /// <summary>Makes a server certificate for the FQDN signed by the CA; null on failure.</summary>
        X509Certificate2? CreateSignedCertificate(string fullyQualifiedDomainName, X509Certificate2 caCertificate,
            string alternativeNames, AsymmetricCipherKeyPair? caKeyPair);
    }
}
