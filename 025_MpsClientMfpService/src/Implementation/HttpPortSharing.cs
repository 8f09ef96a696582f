using System;
using System.Collections;
using System.Net;
using System.Reflection;

namespace Mps.Client.Mfp.Service.Implementation
{
    // The service's HTTP listeners (metrics, web apps, WCF hosts) share one port with different host names, as
    // HTTP.sys lets them on Windows. Mono's HttpListener binds a socket per address a prefix's host resolves to
    // (any address for a wildcard), so a wildcard and a named host on one port clash ("Address already in use").
    // Under Mono this keeps one endpoint per port for every address: the first listener's socket serves the
    // prefixes of all of them, each matched against the request's host as before.
    internal static class HttpPortSharing
    {
        public static void Enable()
        {
            var endpoints = Type.GetType("Mono.Runtime") == null ? null
                : typeof(HttpListener).Assembly.GetType("System.Net.EndPointManager")?.GetField("ip_to_endpoints", BindingFlags.NonPublic | BindingFlags.Static);
            if (endpoints?.GetValue(null) is Hashtable byAddress && !(byAddress is PortsOfAnyAddress))
            {
                lock (byAddress)
                {
                    var ports = new Hashtable();
                    foreach (Hashtable listenersByPort in byAddress.Values)
                    {
                        foreach (DictionaryEntry listener in listenersByPort)
                        {
                            ports[listener.Key] = listener.Value;
                        }
                    }
                    endpoints.SetValue(null, new PortsOfAnyAddress { [IPAddress.Any] = ports });
                }
            }
        }

        // Mono's table of address -> (port -> endpoint), with every address one key.
        private sealed class PortsOfAnyAddress : Hashtable
        {
            public override object this[object key] { get => base[string.Empty]; set => base[string.Empty] = value; }

            public override bool ContainsKey(object key) => base.ContainsKey(string.Empty);

            public override void Remove(object key) => base.Remove(string.Empty);
        }
    }
}
