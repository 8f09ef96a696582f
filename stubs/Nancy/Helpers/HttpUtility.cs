// Stand-in for Nancy: URL decoding of query and path values and query-string parsing.
using System;
using System.Collections.Specialized;
using System.Net;

namespace Nancy.Helpers
{
    public static class HttpUtility
    {
        public static string UrlDecode(string str) => str == null ? null : WebUtility.UrlDecode(str);

        public static NameValueCollection ParseQueryString(string query, bool caseSensitive)
        {
            // Keys are looked up without regard to case, as the callers expect.
            var result = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in (query ?? string.Empty).TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                result.Add(UrlDecode(eq < 0 ? pair : pair.Substring(0, eq)), eq < 0 ? string.Empty : UrlDecode(pair.Substring(eq + 1)));
            }
            return result;
        }
    }
}
