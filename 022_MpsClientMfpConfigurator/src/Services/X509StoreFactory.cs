using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>Opens the machine's real certificate stores.</summary>
    public class X509StoreFactory : IX509StoreFactory
    {
        public IX509StoreWrapper Create(StoreName storeName, StoreLocation storeLocation)
        {
            return new X509StoreWrapper(storeName, storeLocation);
        }
    }
}
