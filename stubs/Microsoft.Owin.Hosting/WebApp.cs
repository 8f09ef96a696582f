// Stand-in for Microsoft.Owin.Hosting: builds the app from the start-up delegate and starts the named server factory (HttpListener by default).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Owin.Builder;
using Owin;

namespace Microsoft.Owin.Hosting
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public static class WebApp
    {
        private const string DefaultServerFactory = "Microsoft.Owin.Host.HttpListener";

        public static IDisposable Start(string url, Action<IAppBuilder> startup)
        {
            return Start(new StartOptions(url), startup);
        }

        public static IDisposable Start(StartOptions options, Action<IAppBuilder> startup)
        {
            var addresses = new List<IDictionary<string, object>>();
            foreach (var url in options.Urls)
            {
                addresses.Add(ParseAddress(url));
            }
            if (addresses.Count == 0 && options.Port.HasValue)
            {
                addresses.Add(new Dictionary<string, object> { ["scheme"] = "http", ["host"] = "+", ["port"] = options.Port.Value.ToString(), ["path"] = string.Empty });
            }

            var builder = new AppBuilder();
            builder.Properties["host.Addresses"] = addresses;
            builder.Properties["owin.Version"] = "1.0";

            string factoryName = string.IsNullOrEmpty(options.ServerFactory) ? DefaultServerFactory : options.ServerFactory;
            Type factory = Assembly.Load(factoryName).GetType(factoryName + ".OwinServerFactory", true);
            factory.GetMethod("Initialize", new[] { typeof(IDictionary<string, object>) })?.Invoke(null, new object[] { builder.Properties });

            startup(builder);
            var app = (AppFunc)builder.Build(typeof(AppFunc));

            var create = factory.GetMethod("Create", new[] { typeof(AppFunc), typeof(IDictionary<string, object>) });
            try
            {
                return (IDisposable)create.Invoke(null, new object[] { app, builder.Properties });
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                throw ex.InnerException;
            }
        }

        private static IDictionary<string, object> ParseAddress(string url)
        {
            int schemeEnd = url.IndexOf("://", StringComparison.Ordinal);
            string scheme = url.Substring(0, schemeEnd).ToLowerInvariant();
            string rest = url.Substring(schemeEnd + 3);
            int slash = rest.IndexOf('/');
            string authority = slash < 0 ? rest : rest.Substring(0, slash);
            string path = slash < 0 ? string.Empty : rest.Substring(slash);
            int colon = authority.LastIndexOf(':');
            string host = colon < 0 ? authority : authority.Substring(0, colon);
            string port = colon < 0 ? (scheme == "https" ? "443" : "80") : authority.Substring(colon + 1);
            return new Dictionary<string, object> { ["scheme"] = scheme, ["host"] = host, ["port"] = port, ["path"] = path };
        }
    }
}
