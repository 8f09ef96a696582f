using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Models
{
    /// <summary>State of the HTTPS certificate of the service port.</summary>
    public class CertificateStatusModel
    {
        /// <summary>The CA of the bound certificate is the CA saved in the certificates folder.</summary>
        public bool IsCertificateMatched { get; set; }

        /// <summary>The certificate bound to the port, from the Personal store; null when none.</summary>
        public X509Certificate2? SignedCertificate { get; set; }

        /// <summary>The root CA of the bound certificate, from the Root store; null when none.</summary>
        public X509Certificate2? CaCertificate { get; set; }

        /// <summary>Thumbprint of the certificate bound to the port; empty when none.</summary>
        public string? CurrentBoundCertificate { get; set; }

        /// <summary>Folder of the CA certificate files.</summary>
        public string? CertificateStoragePath { get; set; }

        /// <summary>Names of the CA certificate files in that folder.</summary>
        public List<string>? AvailableCertificates { get; set; }
    }
}
