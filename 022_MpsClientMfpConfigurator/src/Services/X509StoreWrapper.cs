using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>Passes each call to an <see cref="X509Store"/>.</summary>
    public class X509StoreWrapper : IX509StoreWrapper
    {
        private readonly X509Store _store;

        public X509StoreWrapper(StoreName storeName = StoreName.My, StoreLocation storeLocation = StoreLocation.LocalMachine)
        {
            _store = new X509Store(storeName, storeLocation);
        }

        public X509Certificate2Collection Certificates => _store.Certificates;

        public void Open(OpenFlags flags) => _store.Open(flags);

        public void Add(X509Certificate2 certificate) => _store.Add(certificate);

        public void Remove(X509Certificate2 certificate) => _store.Remove(certificate);

        public void Dispose() => _store.Close();
    }
}
