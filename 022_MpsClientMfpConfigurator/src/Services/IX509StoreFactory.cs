using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Services
{
    public interface IX509StoreFactory
    {
        IX509StoreWrapper Create(StoreName storeName, StoreLocation storeLocation);
    }
}
