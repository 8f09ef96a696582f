namespace Evritro.Mps.JsonRpc
{
    // Json-RPC v2 specification: http://www.jsonrpc.org/specification

    /// <summary>
    ///     Standard mandatory error codes.
    /// </summary>
    public enum JsonRpcErrorCode
    {
        ParserError = -32700,
        InvalidRequest = -32600,
        MethodNotFound = -32601,
        InvalidParams = -32602,
        InternalError = -32603,

        // -32000 to -32099 are reserved for implementation-defined server-errors.
        ServerError = -32000
    }
}
