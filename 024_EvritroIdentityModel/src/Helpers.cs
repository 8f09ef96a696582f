/*
 * Two extension helpers for string dictionaries. Merge joins explicit values with additional ones,
 * keeping the explicit value whenever a key appears in both. ObjectToDictionary turns an object's
 * properties into name/text pairs and drops the empty ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Evritro.IdentityModel;

public static class Helpers
{
    public static IDictionary<string, string> Merge(
        this IDictionary<string, string> explicitValues,
        IDictionary<string, string> additionalValues = null)
    {
        // A null first argument returns the second as is, which may itself be null.
        if (explicitValues == null)
        {
            return additionalValues;
        }

        IDictionary<string, string> final = explicitValues;

        if (additionalValues != null)
        {
            // Example: {a:1} merged with {a:2, b:3} gives {a:1, b:3}. Filtering out the duplicate
            // keys first keeps ToDictionary from throwing.
            final = explicitValues
                .Concat(additionalValues.Where(add => !explicitValues.ContainsKey(add.Key)))
                .ToDictionary(final => final.Key, final => final.Value);
        }

        return final;
    }


    public static Dictionary<string, string> ObjectToDictionary(this object values)
    {
        if (values == null)
        {
            return null;
        }

        var dictionary = values as Dictionary<string, string>;

        if (dictionary != null)
        {
            return dictionary;
        }

        dictionary = new Dictionary<string, string>();

        foreach (var property in values.GetType().GetRuntimeProperties())
        {
            var value = string.Format("{0}", property.GetValue(values));

            if (!string.IsNullOrEmpty(value))
            {
                dictionary.Add(property.Name, value);
            }
        }

        return dictionary;
    }
}
