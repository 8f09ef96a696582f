/*
 * Supplies authorization strings to the websocket client. It UTF-8 encodes the tag and passes the
 * bytes to the client identity to produce the result. A null tag is treated as an empty string.
 */
using System.Text;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.JsonRpc;

namespace ElteLix.Mps.Client.Mfp.CloudConnector.Implementation
{
    class RsaAuthorizationProvider: IAuthorizationProvider
    {
        private readonly IClientIdentity clientIdentity;

        public RsaAuthorizationProvider(IClientIdentity clientIdentity)
        {
            this.clientIdentity = clientIdentity;
        }

        public string GetAuthorization(string tag)
        {
            return clientIdentity.GetAuthorization(Encoding.UTF8.GetBytes(tag ?? ""));
        }
    }
}
