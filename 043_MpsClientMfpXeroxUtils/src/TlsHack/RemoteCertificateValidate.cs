/*
 * Supplies a certificate validation callback that accepts a server certificate only when the TLS
 * handshake reported no policy errors.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Mps.Client.Mfp.Xerox.Utils.TlsHack
{
    public class RemoteCertificateValidate
    {
        //TLS1.2 namespace check, required for scans.
        public static bool All(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Any set flag, such as a name mismatch or chain error, makes this false, so the
            // certificate is rejected.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
