/*
 * Parses an RFC 7239 Forwarded header value into an ordered, editable collection of Forwarder
 * entries. The header is split on commas, with an element that opens with a double quote running
 * to its closing quote. The list is then reversed so the right-most, most recently added entry
 * comes first, trimmed by ForwardLimit, and each remaining element is parsed by Forwarder.
 * ToString writes the entries back in stored order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Evritro.IdentityModel.ForwardedHeader
{
    /// <summary>
    /// https://tools.ietf.org/html/rfc7239
    /// Provides parsing, formatting, and accessors for a forwarded header value.
    /// </summary>
    public class Forwarded : ICollection<Forwarder>
    {
        public static class ParameterNames
        {
            public const string For = "for";
            public const string Host = "host";
            public const string Proto = "proto";
            public const string By = "by";
        }

        public const string HeaderName = "forwarded";
        /// <summary>
        /// Held right-most hop first, the reverse of the header's written order.
        /// </summary>
        private readonly ICollection<Forwarder> _forwarders;

        public Forwarded(ForwardedOptions options)
            : this("", options)
        {
        }

        /// <summary>
        /// Example: "for=a, for=b, for=c" splits into three elements and is stored as c, b, a.
        /// </summary>
        public Forwarded(string forwarded, ForwardedOptions options) : this(Split(forwarded).Reverse().ToArray(), options)
        {
        }

        private Forwarded(string[] forwarded, ForwardedOptions options)
        {
            if (forwarded == null)
            {
                throw new ArgumentNullException(HeaderName);
            }
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            // With [c, b, a] and a limit of 2, only c and b are kept. Elements dropped here are
            // never parsed, so a malformed one beyond the limit causes no error. A limit of zero
            // or less leaves the collection empty.
            if (options.ForwardLimit.HasValue)
            {
                if (forwarded.Length > options.ForwardLimit.Value)
                {
                    // Take the right most values as those are the ones added by our proxies
                    forwarded = forwarded.Take(options.ForwardLimit.Value).ToArray();
                }
            }
            // Forwarder throws FormatException on a malformed element, which aborts the whole
            // construction.
            _forwarders = forwarded.Select(f => new Forwarder(f)).ToList();
        }

        private static string[] Split(string value)
        {
            var values = new List<string>();
            if (string.IsNullOrWhiteSpace(value))
            {
                return values.ToArray();
            }

            try
            {
                var regex = new Regex(@"
                        # Parse CVS line. Capture next value in named group: 'val'
                        \s*                      # Ignore leading whitespace.
                        (?:                      # Group of value alternatives.
                          ""                     # Either a double quoted string,
                          (?<val>                # Capture contents between quotes.
                            [^""]*(""""[^""]*)*  # Zero or more non-quotes, allowing 
                          )                      # doubled "" quotes within string.
                          ""\s*                  # Ignore whitespace following quote.
                        |  (?<val>[^,]*)         # Or... zero or more non-commas.
                        )                        # End value alternatives group.
                        (?:,|$)                  # Match end is comma or EOS",
                  RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace);

                for (var match = regex.Match(value); match.Success; match = match.NextMatch())
                {
                    // Quoted values come back without their outer quotes. Blank captures are
                    // skipped, including the empty match the pattern produces at the end of the
                    // string, so "a,,b" gives two values.
                    var val = match.Groups["val"].Value;
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        values.Add(val);
                    }
                }
            }
            catch (ArgumentException)
            {
                // Nothing to do, nothing can happen, as we know the pattern is a valid pattern
            }

            return values.ToArray();
        }

        /// <summary>
        /// Because entries are stored reversed, parsing "for=a, for=b" and calling ToString yields
        /// "for=b, for=a".
        /// </summary>
        public override string ToString()
        {
            return string.Join(", ", _forwarders.Select(f => f.ToString()).ToArray());
        }

        #region Interface implementation

        public IEnumerator<Forwarder> GetEnumerator()
        {
            return _forwarders.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _forwarders.GetEnumerator();
        }

        public void Add(Forwarder item)
        {
            _forwarders.Add(item);
        }

        public void Clear()
        {
            _forwarders.Clear();
        }

        public bool Contains(Forwarder item)
        {
            return _forwarders.Contains(item);
        }

        public void CopyTo(Forwarder[] array, int arrayIndex)
        {
            _forwarders.CopyTo(array, arrayIndex);
        }

        public bool Remove(Forwarder item)
        {
            return _forwarders.Remove(item);
        }

        public int Count
        {
            get { return _forwarders.Count; }
        }

        public bool IsReadOnly
        {
            // This passes through the underlying list's flag, so the collection can be added to
            // and cleared.
            get { return _forwarders.IsReadOnly; }
        }
        #endregion
    }
}
