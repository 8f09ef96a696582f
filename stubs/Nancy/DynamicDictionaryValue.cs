// Stand-in for Nancy: one value of a DynamicDictionary, converted to the type the caller asks for.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Nancy
{
    public class DynamicDictionaryValue
    {
        public DynamicDictionaryValue(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public bool HasValue => Value != null;

        public override string ToString() => Value?.ToString();

        public override bool Equals(object obj)
        {
            var other = obj is DynamicDictionaryValue inner ? inner.Value : obj;
            return Value == null ? other == null : other != null && string.Equals(Value.ToString(), other.ToString(), StringComparison.Ordinal);
        }

        public override int GetHashCode() => Value?.GetHashCode() ?? 0;

        public static bool operator ==(DynamicDictionaryValue dynamicValue, object compareValue)
        {
            return dynamicValue is null ? compareValue == null : dynamicValue.Equals(compareValue);
        }

        public static bool operator !=(DynamicDictionaryValue dynamicValue, object compareValue)
        {
            return !(dynamicValue == compareValue);
        }

        public static implicit operator string(DynamicDictionaryValue dynamicValue) => dynamicValue?.Value?.ToString();

        public static implicit operator int(DynamicDictionaryValue dynamicValue) => Convert<int>(dynamicValue);

        public static implicit operator long(DynamicDictionaryValue dynamicValue) => Convert<long>(dynamicValue);

        public static implicit operator bool(DynamicDictionaryValue dynamicValue) => Convert<bool>(dynamicValue);

        public static implicit operator Guid(DynamicDictionaryValue dynamicValue) => Convert<Guid>(dynamicValue);

        private static T Convert<T>(DynamicDictionaryValue dynamicValue)
        {
            if (dynamicValue?.Value == null)
            {
                return default(T);
            }
            if (dynamicValue.Value is T typed)
            {
                return typed;
            }
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, dynamicValue.Value.ToString());
        }
    }
}
