// Stand-in for Microsoft.Owin.Host.HttpListener: the server factory the OWIN host loads by name; starts an OwinHttpListener.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Owin.Host.HttpListener
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public static class OwinServerFactory
    {
        public static void Initialize(IDictionary<string, object> properties)
        {
            properties["owin.Version"] = "1.0";
        }

        public static IDisposable Create(AppFunc app, IDictionary<string, object> properties)
        {
            var addresses = properties.TryGetValue("host.Addresses", out var value) ? value as IList<IDictionary<string, object>> : null;
            var server = new OwinHttpListener(app, addresses ?? new List<IDictionary<string, object>>());
            server.Start();
            return server;
        }
    }
}
