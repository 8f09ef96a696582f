using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Evritro.Mps.JsonRpc
{
    /// <summary>
    /// A failed JSON-RPC call: Code is the remote error code (or a local one), and a remote
    /// exception travels as JSON in the error's Data.
    /// </summary>
    [Serializable]
    public class JsonRpcException : Exception
    {
        public JsonRpcException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected JsonRpcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Code = info.GetInt32(nameof(Code));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(Code), Code);
        }

        public int Code { get; set; }

        /// <summary>
        /// The exception as JSON, or null if it cannot be serialized.
        /// </summary>
        public static string TrySerializeException(Exception exception)
        {
            if (exception == null)
            {
                return null;
            }

            try
            {
                return JsonConvert.SerializeObject(exception, Defaults.SerializationSettings);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilds an exception from TrySerializeException's JSON; null for no data or data that is
        /// not a serialized exception.
        /// </summary>
        public static Exception TryDeserializeException(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }

            try
            {
                return JsonConvert.DeserializeObject<Exception>(data, Defaults.DeserializationSettings);
            }
            catch
            {
                return null;
            }
        }
    }
}
