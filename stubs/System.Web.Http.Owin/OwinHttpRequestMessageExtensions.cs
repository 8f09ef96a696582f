// Stand-in for System.Web.Http.Owin: reaches the OWIN context and environment of a Web API request.
using System.Collections.Generic;
using Microsoft.Owin;

namespace System.Net.Http
{
    public static class OwinHttpRequestMessageExtensions
    {
        public static IOwinContext GetOwinContext(this HttpRequestMessage request)
        {
            if (request.Properties.TryGetValue("MS_OwinContext", out var context) && context is IOwinContext owinContext)
            {
                return owinContext;
            }
            var environment = request.GetOwinEnvironment();
            return environment == null ? null : new OwinContext(environment);
        }

        public static IDictionary<string, object> GetOwinEnvironment(this HttpRequestMessage request)
        {
            return request.Properties.TryGetValue("MS_OwinEnvironment", out var environment) ? environment as IDictionary<string, object> : null;
        }
    }
}
