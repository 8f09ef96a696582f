// Stand-in for the printer SDK: the SDK library exceptions and the helper that wraps any other exception into one.
using System;
using System.Runtime.Serialization;

namespace DRADEVIO.OpenAPISDK.CommonLibrary
{
    [Serializable]
    public class SDKLibraryException : Exception
    {
        public SDKLibraryException() { }
        public SDKLibraryException(string message) : base(message) { }
        public SDKLibraryException(string message, Exception inner) : base(message, inner) { }
        protected SDKLibraryException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class SDKLibraryArgumentNullException : SDKLibraryException
    {
        public SDKLibraryArgumentNullException(string paramName)
            : base("Value cannot be null. Parameter name: " + paramName)
        {
            ParamName = paramName;
        }

        public string ParamName { get; private set; }
    }

    [Serializable]
    public class SDKLibraryInvalidOperationException : SDKLibraryException
    {
        public SDKLibraryInvalidOperationException(string message) : base(message) { }
    }

    public static class SDKLibraryExceptionHelper
    {
        public static SDKLibraryException GetSDKLibraryException(Exception exception)
        {
            SDKLibraryException sdk = exception as SDKLibraryException;
            return sdk ?? new SDKLibraryException(exception.Message, exception);
        }
    }
}
