using System;
using System.Net.Http;

namespace Evritro.Rest.Serialization
{
    /// <summary>
    /// The request sent and the response received; the caller owns both.
    /// </summary>
    public class HttpOperationResponse : IDisposable
    {
        public HttpRequestMessage Request { get; set; }

        public HttpResponseMessage Response { get; set; }

        public void Dispose()
        {
            Request?.Dispose();
            Response?.Dispose();
        }
    }

    public class HttpOperationResponse<T> : HttpOperationResponse
    {
        public T Body { get; set; }
    }
}
