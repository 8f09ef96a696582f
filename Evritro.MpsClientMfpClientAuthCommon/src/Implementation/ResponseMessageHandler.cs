using System.Net;
using System.Net.Http;

namespace Evritro.MpsClientMfpClientAuthCommon.Implementation
{
    /// <summary>
    /// Builds a plain-text reply with the given status.
    /// </summary>
    public static class ResponseMessageHandler
    {
        public static HttpResponseMessage GetResponseMessage(HttpStatusCode statusCode, string message)
        {
            return new HttpResponseMessage(statusCode)
            {
                Content = new StringContent(message ?? string.Empty)
            };
        }
    }
}
