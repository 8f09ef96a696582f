// Stand-in for the printer SDK: root of the SDK's application exceptions.
using System;
using System.Runtime.Serialization;

namespace DRADEVIO.OpenAPISDK.Common.SdkException
{
    [Serializable]
    public class BaseApplicationException : ApplicationException
    {
        public BaseApplicationException() { }
        public BaseApplicationException(string message) : base(message) { }
        public BaseApplicationException(string message, Exception inner) : base(message, inner) { }
        protected BaseApplicationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
