using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Services
{
    public interface ICertificateStoreService
    {
        void AddToMyStore(X509Certificate2 certificate);

        void AddToMyStoreWithExportablePrivateKey(X509Certificate2 certificate);

        void AddToRootStore(X509Certificate2 certificate);
    }
}
