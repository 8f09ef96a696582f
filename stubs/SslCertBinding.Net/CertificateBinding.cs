// Stand-in for SslCertBinding.Net: one SSL binding of a certificate (by thumbprint) to an IP endpoint.
using System;
using System.Net;

namespace SslCertBinding.Net
{
    public class CertificateBinding
    {
        public CertificateBinding(string certificateThumbprint, IPEndPoint ipPort, Guid appId)
        {
            Thumbprint = certificateThumbprint;
            IpPort = ipPort;
            AppId = appId;
        }

        public string Thumbprint { get; }
        public IPEndPoint IpPort { get; }
        public Guid AppId { get; }
    }
}
