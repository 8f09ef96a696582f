/*
 * Contract for installing and removing device certificates, either a single one by thumbprint or
 * the required set. Each call reports a DeviceManagerResult.
 */
using ElteLix.Mfp.Utils.Oxpd.Implementation;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    public interface IHpCertificateInstaller
    {
        DeviceManagerResult InstallCertificate(string thumbprint);
        DeviceManagerResult InstallRequiredCertificates();
        DeviceManagerResult UninstallCertificate(string thumbprint);
        DeviceManagerResult UninstallRequiredCertificates();
    }
}
