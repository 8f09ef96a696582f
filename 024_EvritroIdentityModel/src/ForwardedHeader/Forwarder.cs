/*
 * Represents one comma-separated element of a Forwarded header as a set of token=value parameters,
 * keyed by token compared ordinally and case-insensitively. Parsing splits the element on
 * semicolons, requires each trimmed segment to match the pair pattern exactly, and rejects
 * repeated tokens. The indexer and named properties read through Get and write through Set, which
 * replaces an existing token and removes it when the new value is blank. ForwarderExtensions give
 * the same access to a "type" parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Evritro.IdentityModel.ForwardedHeader
{
    public class Forwarder : ICollection<ForwarderParameter>
    {
        /// <summary>
        /// The comparer looks only at Token, so Contains and Remove find an entry by token whatever
        /// its value. HashSet promises no enumeration order, so ToString may list parameters
        /// differently from the input.
        /// </summary>
        private readonly HashSet<ForwarderParameter> _parameters;

        public Forwarder()
        {
            _parameters = new HashSet<ForwarderParameter>(ForwarderParameterComparer.OrdinalIgnoreCase);
        }

        public Forwarder(string value)
        {
            // A null string throws. An empty string yields no parameters, but a blank segment,
            // such as the one after the semicolon in "for=a; ", throws FormatException because it
            // matches nothing.
            _parameters = Parse(value ?? throw new ArgumentNullException("value"));
        }

        private static HashSet<ForwarderParameter> Parse(string forwardedPair)
        {
            // A value is a token, a double-quoted string or a backslash-led sequence; the
            // parameter name uses the same token characters.
            const string regexPattern = @"(?<param>[-!#$%&'*+.^_`|~0-9a-zA-Z]+)\s*=\s*(?<tokenOrQstring>(?<token>[-!#$%&'*+.^_`|~0-9a-zA-Z]+)|((?<qstring>""[\w\t\'\s#-\[!\]-\`~\{-\}]*"")|(?<quotedPair>\\[!-~\t\s]+)))";


            var forwardedValues = forwardedPair
                                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                                .Select(x => x.Trim());
            var xl = new List<ForwarderParameter>();
            foreach (var forwardedValue in forwardedValues)
            {
                var matches = Regex.Matches(forwardedValue, regexPattern, RegexOptions.ExplicitCapture);
                // The single match must cover the whole segment. "for=a b" matches only "for=a" (5
                // of 7 characters) and "for=a by=b" yields two matches, so both throw.
                if (matches.Count != 1 || matches[0].Length != forwardedValue.Length)
                {
                    throw new FormatException("Malformed forwarded encountered, malformed segment = " + forwardedValue);
                }

                var p = matches[0].Groups["param"].Value;
                if (string.IsNullOrWhiteSpace(p))
                {
                    throw new FormatException("Empty forwarded-pair token encountered for token-value pair " + forwardedValue);
                }

                /* tokenOrQstring = Either a token or a qstring. Note based on the ABNF for forwarded, the qstring can escape any character, so
                technically can be empty. But there is no reason to do so. */
                var tOrq = matches[0].Groups["tokenOrQstring"].Value;
                if (string.IsNullOrWhiteSpace(tOrq))
                {
                    throw new FormatException("Empty forwarded-pair value encountered for token " + p);
                }

                // The value is stored as matched, so a quoted value such as for="[::1]" keeps its
                // quote marks, and ToString writes them back.
                var parameter = new ForwarderParameter(p, tOrq);
                xl.Add(parameter);
            }

            // A token that appears twice, as in "for=a;for=b", fails the whole element.
            var duplicatedKeys = xl.GroupBy(x => x.Token).Where(g => g.Count() > 1).Select(x => x.Key).ToList();
            if (duplicatedKeys.Any())
            {
                throw new FormatException("Duplicate key-value pair found in fields " + String.Join(",", duplicatedKeys));
            }

            return new HashSet<ForwarderParameter>(xl, ForwarderParameterComparer.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return string.Join(";", _parameters.Select(e => e.ToString()).ToArray());
        }

        /// <summary>
        /// Reading a missing key gives null; assigning null, empty or whitespace removes the key.
        /// </summary>
        public string this[string key]
        {
            get { return Get(key)?.Value; }
            set { Set(new ForwarderParameter(key, value)); }
        }

        public string For
        {
            get { return Get(Forwarded.ParameterNames.For)?.Value; }
            set { Set(Forwarded.ParameterNames.For, value); }
        }

        public string Proto
        {
            get { return Get(Forwarded.ParameterNames.Proto)?.Value; }
            set { Set(Forwarded.ParameterNames.Proto, value); }
        }

        public string Host
        {
            get { return Get(Forwarded.ParameterNames.Host)?.Value; }
            set { Set(Forwarded.ParameterNames.Host, value); }
        }

        public string By
        {
            get { return Get(Forwarded.ParameterNames.By)?.Value; }
            set { Set(Forwarded.ParameterNames.By, value); }
        }

        #region private helpers

        internal ForwarderParameter Get(string key)
        {
            return _parameters.SingleOrDefault(p => StringComparer.OrdinalIgnoreCase.Equals(key, p.Token));
        }

        internal void Set(string key, string value)
        {
            Set(new ForwarderParameter(key, value));
        }

        /// <summary>
        /// Removal comes first because Add throws on an existing token. Setting For to "a" and then
        /// "b" leaves only for=b, and setting it to "" afterwards removes it.
        /// </summary>
        internal void Set(ForwarderParameter value)
        {
            if (Contains(value))
            {
                Remove(value);
            }

            if (!value.IsNullOrEmpty())
            {
                Add(value);
            }
        }
        #endregion

        #region Interface implementation

        public IEnumerator<ForwarderParameter> GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }

        public void Add(ForwarderParameter item)
        {
            // Add refuses a token already present in any letter case; use Set or the indexer to
            // replace a value.
            if (!_parameters.Add(item)) { throw new ArgumentException("An entry with the same key already exists."); }
        }

        public void Clear()
        {
            _parameters.Clear();
        }

        public bool Contains(ForwarderParameter item)
        {
            return _parameters.Contains(item);
        }

        public void CopyTo(ForwarderParameter[] array, int arrayIndex)
        {
            _parameters.CopyTo(array, arrayIndex);
        }

        public bool Remove(ForwarderParameter item)
        {
            return _parameters.Remove(item);
        }

        public int Count
        {
            get { return _parameters.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }
        #endregion
    }

    public static class ForwarderExtensions
    {
        /// <summary>
        /// The "type" parameter is not among ParameterNames; a null forwarder or a missing
        /// parameter gives null.
        /// </summary>
        public static string GetFowarderType(this Forwarder forwarder)
        {
            return forwarder?.Get("type")?.Value;
        }

        /// <summary>
        /// Returns the same instance for chaining; on a null forwarder nothing is set and null
        /// comes back.
        /// </summary>
        public static Forwarder SetForwarderType(this Forwarder forwarder, string value)
        {
            forwarder?.Set("type", value);
            return forwarder;
        }
    }
}
