using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>The parts of an X.509 certificate store the services use.</summary>
    public interface IX509StoreWrapper : IDisposable
    {
        X509Certificate2Collection Certificates { get; }

        void Open(OpenFlags flags);

        void Add(X509Certificate2 certificate);

        void Remove(X509Certificate2 certificate);
    }
}
