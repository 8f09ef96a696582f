using System;
using Evritro.Rest.Serialization;

namespace Evritro.Rest
{
    /// <summary>
    /// A service answered with a status outside 2xx.
    /// </summary>
    public class HttpErrorResponseException : Exception
    {
        public HttpErrorResponseException(string message) : base(message)
        {
        }

        public HttpRequestMessageWrapper Request { get; set; }

        public HttpResponseMessageWrapper Response { get; set; }

        /// <summary>
        /// The parsed error body, when the service sent one as JSON.
        /// </summary>
        public HttpErrorResponse Body { get; set; }
    }
}
