// Stand-in for SslCertBinding.Net: no HTTP.sys here, so no binding is ever found; the configurator binds through netsh.
using System.Collections.Generic;
using System.Net;

namespace SslCertBinding.Net
{
    public class CertificateBindingConfiguration : ICertificateBindingConfiguration
    {
        public IReadOnlyList<CertificateBinding> Query(IPEndPoint ipPort = null)
        {
            return new CertificateBinding[0];
        }
    }
}
