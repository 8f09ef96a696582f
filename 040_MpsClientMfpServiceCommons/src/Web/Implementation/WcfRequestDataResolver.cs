using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class WcfRequestDataResolver : IWcfRequestDataResolver, IIpAddressResolver
    {
        /// <summary>
        /// Prefers the X-Forwarded-For header over the socket address. The header value is returned
        /// verbatim.
        /// </summary>
        public string GetIpAddress()
        {
            // Must run inside a WCF operation, because OperationContext.Current is null outside
            // one.
            MessageProperties properties = OperationContext.Current.IncomingMessageProperties;
            RemoteEndpointMessageProperty endpointProperty = properties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
            //// If the client is going through a proxy, then the supplied IP address gets replaced
            //// by the IP address of the intermediary proxy. Applies only to the scenario in which
            //// you are using SSL from the client to secure your connection.
            //// The message properties contain a header for the proxy machine, and thus you must extract
            //// this machine endpoint for the proxy.
            string clientIpAddress = string.Empty;
            if (properties.Keys.Contains(HttpRequestMessageProperty.Name))
            {
                HttpRequestMessageProperty httpProperty = properties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
                if (httpProperty != null)
                {
                    if (httpProperty.Headers["X-Forwarded-For"] != null)
                    {
                        clientIpAddress = httpProperty.Headers["X-Forwarded-For"];
                    }
                }
            }

            // An empty header counts as absent and falls back to the remote endpoint address.
            if (string.IsNullOrEmpty(clientIpAddress))
            {
                clientIpAddress = endpointProperty.Address;
            }

            return clientIpAddress;
        }

        public string GetQueryString()
        {
            // Returns an empty string outside a WCF operation or when the URI has no query;
            // Uri.Query keeps its leading '?'.
            return OperationContext.Current?.IncomingMessageProperties?.Via?.Query ?? string.Empty;
        }
    }
}
