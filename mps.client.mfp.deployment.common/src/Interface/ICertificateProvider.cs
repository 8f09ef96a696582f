using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace mps.client.mfp.deployment.common.Interface
{
    /// <summary>
    /// Certificates the site service installs on devices.
    /// </summary>
    public interface ICertificateProvider
    {
        IEnumerable<X509Certificate2> GetCertificatesFromDisk();

        X509Certificate2 GetCertificateByThumbprint(string thumbprint);
    }
}
