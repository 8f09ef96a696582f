using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Models
{
    /// <summary>A newly made CA and the server certificate it signed, both with private keys.</summary>
    public class GeneratedCertificatesModel
    {
        public X509Certificate2 CaCertificate { get; set; } = null!;

        public X509Certificate2 SignedCertificate { get; set; } = null!;
    }
}
