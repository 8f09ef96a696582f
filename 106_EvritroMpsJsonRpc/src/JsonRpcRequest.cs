/*
 * A request with a method name and named parameters. Each new instance takes a fresh id from
 * NextId.
 */
using System.Collections.Generic;

namespace Evritro.Mps.JsonRpc
{
    public class JsonRpcRequest : JsonRpcBase
    {
        public JsonRpcRequest()
        {
            Id = NextId();
        }

        public string Method { get; set; }

        public Dictionary<string, object> Params { get; set; }
    }
}
