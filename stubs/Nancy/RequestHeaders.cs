// Stand-in for Nancy: case-insensitive request headers; a missing header reads as no values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Nancy
{
    public class RequestHeaders : IEnumerable<KeyValuePair<string, IEnumerable<string>>>
    {
        private readonly Dictionary<string, IEnumerable<string>> _headers;

        public RequestHeaders(IDictionary<string, IEnumerable<string>> headers)
        {
            _headers = new Dictionary<string, IEnumerable<string>>(headers ?? new Dictionary<string, IEnumerable<string>>(), StringComparer.OrdinalIgnoreCase);
        }

        public IEnumerable<string> this[string name] => _headers.TryGetValue(name, out var values) ? values : Enumerable.Empty<string>();

        /// <summary>
        /// Languages of the Accept-Language header with their quality, best first.
        /// </summary>
        public IEnumerable<Tuple<string, decimal>> AcceptLanguage
        {
            get
            {
                return this["Accept-Language"]
                    .SelectMany(v => v.Split(','))
                    .Select(part => part.Trim())
                    .Where(part => part.Length > 0)
                    .Select(part =>
                    {
                        var pieces = part.Split(';');
                        decimal quality = 1m;
                        foreach (var parameter in pieces.Skip(1))
                        {
                            var kv = parameter.Trim().Split('=');
                            if (kv.Length == 2 && kv[0].Trim() == "q")
                            {
                                decimal.TryParse(kv[1].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out quality);
                            }
                        }
                        return Tuple.Create(pieces[0].Trim(), quality);
                    })
                    .OrderByDescending(t => t.Item2)
                    .ToList();
            }
        }

        public IEnumerator<KeyValuePair<string, IEnumerable<string>>> GetEnumerator() => _headers.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
