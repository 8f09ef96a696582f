/*
 * Manages X.509 certificates on the set Device: a site's certificate can be fetched by website,
 * then checked, installed or uninstalled as an X509Certificate2.
 */
using System.Security.Cryptography.X509Certificates;

namespace ElteLix.Mfp.Utils.Oxpd.Interface
{
    using Implementation;

    public interface ICertificateManager
    {
        Device Device { get; set; }
        /// <summary>
        /// Two overloads answer the same question, by site name or by an already loaded
        /// certificate.
        /// </summary>
        DeviceManagerResult IsHttpsCertificateInstalled(string website, out bool isCertificateInstalled);
        DeviceManagerResult IsHttpsCertificateInstalled(X509Certificate2 x509Certificate2, out bool isCertificateInstalled);
        DeviceManagerResult GetX509CertificateForSite(string website, out X509Certificate2 x509Certificate2);
        DeviceManagerResult InstallX509Certificate(X509Certificate2 x509Certificate2, out bool certificateInstalled);
        DeviceManagerResult UninstallX509Certificate(X509Certificate2 x509Certificate2, out bool certificateInstalled);
    }
}
