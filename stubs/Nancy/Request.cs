// Stand-in for Nancy: an incoming request (method, URL, headers, query, form, cookies, body).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Nancy.Extensions;

namespace Nancy
{
    public class Request
    {
        public Request(string method, Url url, Stream body, IDictionary<string, IEnumerable<string>> headers)
        {
            Method = method;
            Url = url;
            Headers = new RequestHeaders(headers);
            Query = ParseUrlEncoded(url.Query);
            Cookies = ParseCookies(Headers["Cookie"]);

            var buffer = new MemoryStream();
            body?.CopyTo(buffer);
            buffer.Position = 0;
            Body = buffer;

            string contentType = Headers["Content-Type"].FirstOrDefault() ?? string.Empty;
            Form = contentType.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase)
                ? ParseUrlEncoded(Body.AsString())
                : new DynamicDictionary();
        }

        public string Method { get; }

        public Url Url { get; }

        public string Path => Url.Path;

        public RequestHeaders Headers { get; }

        public dynamic Query { get; }

        public dynamic Form { get; }

        public IDictionary<string, string> Cookies { get; }

        public Stream Body { get; }

        private static DynamicDictionary ParseUrlEncoded(string text)
        {
            var result = new DynamicDictionary();
            foreach (var pair in (text ?? string.Empty).TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(eq + 1));
                result[key] = value;
            }
            return result;
        }

        private static IDictionary<string, string> ParseCookies(IEnumerable<string> headers)
        {
            var cookies = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (var part in headers.SelectMany(h => h.Split(';')))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                {
                    cookies[part.Substring(0, eq).Trim()] = WebUtility.UrlDecode(part.Substring(eq + 1).Trim());
                }
            }
            return cookies;
        }
    }
}
