/*
 * Turns Nancy query strings into string dictionaries and merges two dictionaries; both methods
 * answer null instead of an empty result.
 */
using Nancy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mps.Client.Mfp.WebHost.Helpers
{
    public static class RequestHelpers
    {

        public static IDictionary<string, string> ConvertQueryStringToDictionary(dynamic nancyQuery)
        {
            // returns null if there are no parameters
            if(nancyQuery is null)
            {
                return null;
            }
            
            // Only Nancy's DynamicDictionary can be converted; any other dynamic type gives null.
            if (nancyQuery.GetType() != typeof(DynamicDictionary)) return null;

            // Each value is flattened with ToString, so ?a=1 gives {"a": "1"}.
            Dictionary<string, string> q = ((Dictionary<string, object>)nancyQuery.ToDictionary()).ToDictionary(i => i.Key, i => i.Value.ToString());

            // If there are more than zero request params paramater, return it as a dictionary. If not return null.
            if (q.Count() > 0)
            {
                return q;
            }
            else
            {
                return null;
            }
        }

        public static IDictionary<Tkey, Tval> MergeDictionaries<Tkey, Tval>(IDictionary<Tkey, Tval> dict1, IDictionary<Tkey, Tval> dict2)
        {
            Dictionary<Tkey, Tval> merged = new Dictionary<Tkey, Tval>();
            if (dict1 != null)
            {
                // The copy uses the default key comparer, whatever comparer dict1 had.
                merged = new Dictionary<Tkey, Tval>(dict1);
            }

            if (dict2 != null)
            {
                foreach (var kv in dict2)
                {
                    // Keys already taken from dict1 win, so {a:1} merged with {a:2, b:3} gives
                    // {a:1, b:3}.
                    if (!merged.ContainsKey(kv.Key))
                    {
                        merged.Add(kv.Key, kv.Value);
                    }
                }
            }

            // If both inputs are null or empty, the result is null.
            if (merged.Count() > 0)
            {
                return merged;
            }
            else
            {
                return null;
            }
        }
    }
}
