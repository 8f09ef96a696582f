// Stand-in for Microsoft.Owin: request path and query string values.
using System;

namespace Microsoft.Owin
{
    public struct PathString
    {
        public PathString(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public bool HasValue => !string.IsNullOrEmpty(Value);

        public bool StartsWithSegments(PathString other)
        {
            var value = Value ?? string.Empty;
            var prefix = other.Value ?? string.Empty;
            return value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                && (value.Length == prefix.Length || value[prefix.Length] == '/');
        }

        public override string ToString() => Value ?? string.Empty;
    }

    public struct QueryString
    {
        public QueryString(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public bool HasValue => !string.IsNullOrEmpty(Value);

        public override string ToString() => HasValue ? "?" + Value : string.Empty;
    }
}
