using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Evritro.Rest.Serialization
{
    /// <summary>
    /// What was sent, kept after the request message itself is disposed.
    /// </summary>
    public class HttpRequestMessageWrapper
    {
        public HttpRequestMessageWrapper(HttpRequestMessage request, string content)
        {
            Method = request.Method;
            RequestUri = request.RequestUri;
            Headers = CopyHeaders(request.Headers, request.Content?.Headers);
            Content = content;
        }

        public HttpMethod Method { get; }

        public Uri RequestUri { get; }

        public IDictionary<string, IEnumerable<string>> Headers { get; }

        public string Content { get; }

        internal static IDictionary<string, IEnumerable<string>> CopyHeaders(HttpHeaders headers, HttpHeaders contentHeaders)
        {
            return headers.Concat(contentHeaders ?? Enumerable.Empty<KeyValuePair<string, IEnumerable<string>>>())
                .GroupBy(h => h.Key, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => (IEnumerable<string>)g.SelectMany(h => h.Value).ToList(), StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// What came back: status, headers and the body as text.
    /// </summary>
    public class HttpResponseMessageWrapper
    {
        public HttpResponseMessageWrapper(HttpResponseMessage response, string content)
        {
            StatusCode = response.StatusCode;
            ReasonPhrase = response.ReasonPhrase;
            Headers = HttpRequestMessageWrapper.CopyHeaders(response.Headers, response.Content?.Headers);
            Content = content;
        }

        public HttpStatusCode StatusCode { get; }

        public string ReasonPhrase { get; }

        public IDictionary<string, IEnumerable<string>> Headers { get; }

        public string Content { get; }
    }
}
