using System.Collections.Generic;
using System;

namespace Evritro.Mps.JsonRpc
{
    /// <summary>
    /// Represents key properties of websocket session.
    /// </summary>
    public interface IConnectionSession
    {
        string SessionId { get; }
        string Tag { get; }
        DateTime StartTimeUtc { get; }
        IDictionary<string, string> Properties { get; }
    }

    public enum RouteSelection
    {
        Exact,
        FirstMatched,
        AnyMatched,
        Broadcast
    }

    public enum SessionRejectionReason
    {
        AtConnectionLimit,
        AtWorkerThreadLimit
    }

    public interface IAuthorizationValidator
    {
        bool ValidateAuthorization(string auth, string tag);
    }

    public interface IAuthorizationProvider
    {
        string GetAuthorization(string tag);
    }

    /// <summary>
    /// A JsonRpcExchange exposes the method to invoke remote JsonRpc method.
    /// </summary>
    public interface IJsonRpcExchange
    {
        string Name { get; }

        /// <summary>
        /// Send RPC request
        /// </summary>
        /// <param name="request">RPC request</param>
        /// <returns>Status of success of timeout, public RPC response, or RPC error</returns>
        JsonRpcResponse SendToRemote(JsonRpcRequest request);

        /// <summary>
        /// Adds handler that is invocable by remote caller
        /// </summary>
        /// <param name="handler"></param>
        void AddRemoteRequestHandler(IJsonRequestHandler handler);
    }

    public interface IJsonRequestHandler
    {
        JsonRpcResponse Process(JsonRpcRequest request);
    }

    public interface IJsonRpcError
    {
        JsonRpcError Error { get; }
    }

}
