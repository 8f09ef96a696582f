// Stand-in for Microsoft.Owin: header collection over the OWIN string[] header dictionaries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Owin
{
    public interface IHeaderDictionary : IDictionary<string, string[]>
    {
        new string this[string key] { get; set; }

        string Get(string key);

        IList<string> GetValues(string key);

        void Append(string key, string value);

        void Set(string key, string value);
    }

    public class HeaderDictionary : IHeaderDictionary
    {
        private readonly IDictionary<string, string[]> _store;

        public HeaderDictionary(IDictionary<string, string[]> store)
        {
            _store = store;
        }

        public string this[string key] { get => Get(key); set => Set(key, value); }

        string[] IDictionary<string, string[]>.this[string key] { get => _store[key]; set => _store[key] = value; }

        public string Get(string key)
        {
            return _store.TryGetValue(key, out var values) && values != null && values.Length > 0 ? string.Join(",", values) : null;
        }

        public IList<string> GetValues(string key)
        {
            return _store.TryGetValue(key, out var values) ? values : null;
        }

        public void Append(string key, string value)
        {
            _store[key] = _store.TryGetValue(key, out var values) && values != null ? values.Concat(new[] { value }).ToArray() : new[] { value };
        }

        public void Set(string key, string value)
        {
            if (value == null) _store.Remove(key);
            else _store[key] = new[] { value };
        }

        public ICollection<string> Keys => _store.Keys;
        public ICollection<string[]> Values => _store.Values;
        public int Count => _store.Count;
        public bool IsReadOnly => _store.IsReadOnly;
        public void Add(string key, string[] value) => _store.Add(key, value);
        public void Add(KeyValuePair<string, string[]> item) => _store.Add(item);
        public void Clear() => _store.Clear();
        public bool Contains(KeyValuePair<string, string[]> item) => _store.Contains(item);
        public bool ContainsKey(string key) => _store.ContainsKey(key);
        public void CopyTo(KeyValuePair<string, string[]>[] array, int arrayIndex) => _store.CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<string, string[]>> GetEnumerator() => _store.GetEnumerator();
        public bool Remove(string key) => _store.Remove(key);
        public bool Remove(KeyValuePair<string, string[]> item) => _store.Remove(item);
        public bool TryGetValue(string key, out string[] value) => _store.TryGetValue(key, out value);
        IEnumerator IEnumerable.GetEnumerator() => _store.GetEnumerator();
    }
}
