using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Services
{
    public interface ICertificateRetrievalService
    {
        /// <summary>
        /// Root CA thumbprint of the certificate bound to the port; the bound certificate's own
        /// thumbprint comes back through <paramref name="signedThumbprint"/>.
        /// </summary>
        string GetCertificateThumbprintFromPort(int portNumber, out string signedThumbprint);

        X509Certificate2? GetCaCertificateFromSignedCertificate(string signedThumbprint);

        X509Certificate2? GetCACertificateFromP12(X509Certificate2 Certificate);

        X509Certificate2Collection GetCertificatesWithPrivateKeys();

        X509Certificate2? GetCaCertificateFromChain(X509Certificate2 certificate);

        bool IsCertificateInRootStore(X509Certificate2 certificate);
    }
}
