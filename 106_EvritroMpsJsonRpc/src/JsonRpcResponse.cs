/*
 * Response shapes: a typed response, an untyped one whose Result the client converts, and an error
 * record with code, message and optional data.
 */
namespace Evritro.Mps.JsonRpc
{
    public class JsonRpcResponse<T> : JsonRpcBase, IJsonRpcError
    {
        public T Result { get; set; }

        public JsonRpcError Error { get; set; }
    }

    public class JsonRpcResponse : JsonRpcBase
    {
        public object Result { get; set; }

        public JsonRpcError Error { get; set; }
    }

    public class JsonRpcError
    {
        public JsonRpcErrorCode Code { get; set; }

        public string Message { get; set; }
        /// <summary>
        /// The service host puts the serialized exception here, and the client tries to rebuild it.
        /// </summary>
        public object Data { get; set; }
    }
}
