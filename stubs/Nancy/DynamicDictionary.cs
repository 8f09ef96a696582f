// Stand-in for Nancy: case-insensitive dynamic bag of query, form and route values.
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace Nancy
{
    public class DynamicDictionary : DynamicObject
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public dynamic this[string name]
        {
            get { return new DynamicDictionaryValue(_values.TryGetValue(name, out var value) ? value : null); }
            set { _values[name] = value is DynamicDictionaryValue inner ? inner.Value : value; }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            this[binder.Name] = value;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames() => _values.Keys;

        public IDictionary<string, object> ToDictionary() => new Dictionary<string, object>(_values, StringComparer.OrdinalIgnoreCase);
    }
}
