// Stand-in for Microsoft.Graph (v4 client surface): the error a failed Graph call raises, with the service's error code and message.
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.Graph
{
    public class Error
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }

    public class ServiceException : Exception
    {
        public ServiceException(Error error, Exception innerException = null)
            : this(error, null, default(HttpStatusCode), innerException)
        {
        }

        public ServiceException(Error error, HttpResponseHeaders responseHeaders, HttpStatusCode statusCode, Exception innerException = null)
            : base(error?.Code + ": " + error?.Message, innerException)
        {
            Error = error;
            ResponseHeaders = responseHeaders;
            StatusCode = statusCode;
        }

        public Error Error { get; }

        public HttpResponseHeaders ResponseHeaders { get; }

        public HttpStatusCode StatusCode { get; set; }

        public string RawResponseBody { get; set; }

        public bool IsMatch(string errorCode) => string.Equals(Error?.Code, errorCode, StringComparison.OrdinalIgnoreCase);

        internal static ServiceException FromResponse(HttpResponseMessage response, string content)
        {
            Error error = null;
            try
            {
                error = JObject.Parse(content ?? "{}")["error"]?.ToObject<Error>();
            }
            catch (JsonException)
            {
            }
            error = error ?? new Error { Code = "generalException", Message = response.ReasonPhrase };
            return new ServiceException(error, response.Headers, response.StatusCode) { RawResponseBody = content };
        }
    }
}
