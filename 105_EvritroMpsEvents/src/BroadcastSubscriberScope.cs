using System;
using System.Net;

namespace Evritro.Mps.Events
{
    /// <summary>
    /// This scope is used when multiple hosts have separate queues subscribing to published events
    /// where some hosts are expected to succeed in doing the work and one host may be transient.
    /// This helps us achieve "at least once" delivery per host, so that if the current host is redeployed 
    /// the events will be delivered once the new host is online (event with a lag).
    /// </summary>
    internal class BroadcastSubscriberScope
    {
        /// <summary>
        /// Example: "service-name-HOST1", "service-name-HOST2"
        /// You can use <see cref="From(string,string)"/> helpers to create this scope in a safe way.
        /// </summary>
        private readonly string _scope;

        /// <summary>
        /// Guards against an empty scope, which would collapse every host's queue into one shared
        /// name.
        /// </summary>
        private BroadcastSubscriberScope(string scope)
        {
            if (string.IsNullOrWhiteSpace(scope))
            {
                throw new ArgumentException(
                    $"{nameof(scope)} cannot be null or whitespace",
                    nameof(scope));
            }

            _scope = scope;
        }

        public override string ToString()
        {
            return _scope;
        }

        /// <summary>
        /// The host name makes the scope unique per host, for example "orders-HOST1". A null or
        /// whitespace hostName falls back to the local host name.
        /// </summary>
        public static BroadcastSubscriberScope From(
            string subscriberServiceName,
            string hostName = null)
        {
            if (string.IsNullOrWhiteSpace(hostName)) hostName = GetHostName();

            return new BroadcastSubscriberScope(
                $"{subscriberServiceName}-{hostName}");
        }

        /// <summary>
        /// Dns.GetHostName can throw on a misconfigured network. MachineName is the fallback, so
        /// the scope always gets a host part.
        /// </summary>
        private static string GetHostName()
        {
            try
            {
                return Dns.GetHostName();
            }
            catch
            {
                return Environment.MachineName;
            }
        }
    }
}
