using System;
using System.Collections.Generic;

namespace Evritro.Mps.JsonRpc
{
    /// <summary>
    ///     IConnectionSessionHost - It represents a session host that hosts for websocket connections or sessions.
    ///     More session service resources may be added in the future.
    /// </summary>
    public interface IConnectionSessionHost
    {
        int SessionCount { get; }
        IEnumerable<string> ListSessions();
        IEnumerable<IConnectionSession> ListSessionDetails();
        IConnectionSession GetSession(string sessionId);
        bool ContainsSession(string sessionId);
        void CloseSession(string sessionId);
        string FindSessionId(string route, RouteSelection routeSelection);
        IJsonRpcExchange GetJsonRpcExchange(string route, RouteSelection routeSelection = RouteSelection.AnyMatched);
        event EventHandler<ConnectionSessionEventArgs> SessionAdded;
        event EventHandler<ConnectionSessionEventArgs> SessionRemoved;
        event EventHandler<SessionRejectedEventArgs> SessionRejected;
    }
}
