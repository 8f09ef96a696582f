// Stand-in for SslCertBinding.Net: the query side of the HTTP.sys SSL certificate bindings.
using System.Collections.Generic;
using System.Net;

namespace SslCertBinding.Net
{
    public interface ICertificateBindingConfiguration
    {
        IReadOnlyList<CertificateBinding> Query(IPEndPoint ipPort = null);
    }
}
