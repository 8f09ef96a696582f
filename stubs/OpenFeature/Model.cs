// Stand-in for OpenFeature: evaluation context, resolution details, provider metadata and structured values.
using System;
using System.Collections.Generic;
using OpenFeature.Constant;

namespace OpenFeature.Model
{
    /// <summary>
    /// Immutable key/value attributes a flag is evaluated against, plus the targeting key.
    /// </summary>
    public sealed class EvaluationContext
    {
        private readonly Dictionary<string, Value> _values;

        internal EvaluationContext(string targetingKey, Dictionary<string, Value> values)
        {
            TargetingKey = targetingKey;
            _values = values;
        }

        public static EvaluationContext Empty { get; } = new EvaluationContext(null, new Dictionary<string, Value>());

        public static EvaluationContextBuilder Builder() => new EvaluationContextBuilder();

        public string TargetingKey { get; }

        public int Count => _values.Count;

        public bool ContainsKey(string key) => _values.ContainsKey(key);

        public Value GetValue(string key) => _values[key];

        public bool TryGetValue(string key, out Value value) => _values.TryGetValue(key, out value);

        public IReadOnlyDictionary<string, Value> AsDictionary() => _values;

        /// <summary>
        /// Attributes of <paramref name="other"/> win over this context's; its targeting key wins when set.
        /// </summary>
        public EvaluationContext Merge(EvaluationContext other)
        {
            if (other == null)
            {
                return this;
            }

            var merged = new Dictionary<string, Value>(_values);
            foreach (var item in other._values)
            {
                merged[item.Key] = item.Value;
            }

            return new EvaluationContext(string.IsNullOrEmpty(other.TargetingKey) ? TargetingKey : other.TargetingKey, merged);
        }
    }

    public sealed class EvaluationContextBuilder
    {
        private readonly Dictionary<string, Value> _values = new Dictionary<string, Value>();
        private string _targetingKey;

        public EvaluationContextBuilder SetTargetingKey(string targetingKey)
        {
            _targetingKey = targetingKey;
            return this;
        }

        public EvaluationContextBuilder Set(string key, string value)
        {
            _values[key] = new Value(value);
            return this;
        }

        public EvaluationContextBuilder Set(string key, bool value)
        {
            _values[key] = new Value(value);
            return this;
        }

        public EvaluationContext Build() => new EvaluationContext(_targetingKey, new Dictionary<string, Value>(_values));
    }

    public sealed class Metadata
    {
        public Metadata(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public sealed class ResolutionDetails<T>
    {
        public ResolutionDetails(string flagKey, T value, ErrorType errorType = ErrorType.None, string reason = null, string variant = null, string errorMessage = null)
        {
            FlagKey = flagKey;
            Value = value;
            ErrorType = errorType;
            Reason = reason;
            Variant = variant;
            ErrorMessage = errorMessage;
        }

        public string FlagKey { get; }
        public T Value { get; }
        public ErrorType ErrorType { get; }
        public string Reason { get; }
        public string Variant { get; }
        public string ErrorMessage { get; }
    }

    /// <summary>
    /// A structured flag value: a string, boolean or number.
    /// </summary>
    public sealed class Value
    {
        private readonly object _inner;

        public Value(string value) { _inner = value; }

        public Value(bool value) { _inner = value; }

        public Value(double value) { _inner = value; }

        public bool IsString => _inner is string;

        public bool IsBoolean => _inner is bool;

        public bool IsNumber => _inner is double;

        public string AsString => _inner as string;

        public bool? AsBoolean => _inner as bool?;

        public double? AsDouble => _inner as double?;

        public object AsObject => _inner;

        public override string ToString() => Convert.ToString(_inner, System.Globalization.CultureInfo.InvariantCulture);
    }
}
