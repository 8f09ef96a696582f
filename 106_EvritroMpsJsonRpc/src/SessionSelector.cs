using System;
using System.Linq;

namespace Evritro.Mps.JsonRpc
{
    public class SessionSelector
    {
        public Func<int> NextNumberGenerator { private get; set; }

        public SessionSelector()
        {
            NextNumberGenerator = () => Environment.TickCount;
        }

        /// <summary>
        /// Select a remote session for routing.
        /// </summary>
        /// <param name="sessionHost">Session metadata that contains all client sessions.</param>
        /// <param name="route">Routing key</param>
        /// <param name="routeSelection">Routing logic</param>
        /// <returns>selected session id</returns>
        public string SelectSession(IConnectionSessionHost sessionHost, string route, RouteSelection routeSelection)
        {
            if (route == null)
            {
                return null;
            }

            if (routeSelection == RouteSelection.Exact)
            {
                return sessionHost.ContainsSession(route) ? route : null;
            }

            var routingKeyList = sessionHost.ListSessions().Where(x => x.StartsWith(route, StringComparison.OrdinalIgnoreCase)).ToList();

            if (routeSelection == RouteSelection.AnyMatched && routingKeyList.Count > 1)
            {
                return routingKeyList[Math.Abs(NextNumberGenerator() % routingKeyList.Count)];
            }

            return routingKeyList.FirstOrDefault();
        }
    }
}
