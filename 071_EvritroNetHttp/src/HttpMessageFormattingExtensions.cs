using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace Evritro.Net.Http
{
    /// <summary>
    /// Readable text of a request or response for logs: start line, headers, body.
    /// </summary>
    public static class HttpMessageFormattingExtensions
    {
        public static string AsFormattedString(this HttpRequestMessage request)
        {
            return Format($"{request.Method} {request.RequestUri}", request.Headers, request.Content);
        }

        public static string AsFormattedString(this HttpResponseMessage response)
        {
            return Format($"{(int)response.StatusCode} {response.ReasonPhrase}", response.Headers, response.Content);
        }

        private static string Format(string startLine, HttpHeaders headers, HttpContent content)
        {
            var builder = new StringBuilder(startLine).AppendLine();
            foreach (var header in content == null ? headers : headers.Concat(content.Headers))
            {
                builder.AppendLine($"{header.Key}: {string.Join(", ", header.Value)}");
            }

            if (content != null)
            {
                builder.AppendLine().Append(content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult());
            }

            return builder.ToString();
        }
    }
}
