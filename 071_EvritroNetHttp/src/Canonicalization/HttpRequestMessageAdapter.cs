using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Canonicalization
{
    /// <summary>
    /// An <see cref="HttpRequestMessage"/> seen as an <see cref="IHttpMessage"/>; request and
    /// content headers together, several values of one header joined with ", ".
    /// </summary>
    public class HttpRequestMessageAdapter : IHttpMessage
    {
        private readonly HttpRequestMessage _request;

        public HttpRequestMessageAdapter(HttpRequestMessage request)
        {
            _request = request ?? throw new ArgumentNullException(nameof(request));
        }

        public string Method => _request.Method.Method;

        public Uri RequestUri => _request.RequestUri;

        public IReadOnlyDictionary<string, string> Headers
        {
            get
            {
                var headers = _request.Headers.AsEnumerable();
                if (_request.Content != null)
                {
                    headers = headers.Concat(_request.Content.Headers);
                }

                return headers.ToDictionary(h => h.Key, h => string.Join(", ", h.Value), StringComparer.OrdinalIgnoreCase);
            }
        }

        public async Task<byte[]> ReadContentAsync()
        {
            return _request.Content == null ? new byte[0] : await _request.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
        }
    }
}
