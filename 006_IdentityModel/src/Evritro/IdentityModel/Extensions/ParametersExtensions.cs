using System.Collections.Generic;
using System.Linq;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Extensions
{
    public static class ParametersExtensions
    {
        /// <summary>
        /// Adds the values whose keys the parameters don't hold yet (as <see cref="Helpers.Merge"/>
        /// does for dictionaries); null values are left out.
        /// </summary>
        public static Parameters Merge(this Parameters parameters, IDictionary<string, string> values)
        {
            var merged = new Parameters(parameters ?? Enumerable.Empty<KeyValuePair<string, string>>());
            if (values == null)
            {
                return merged;
            }

            foreach (var value in values.Where(v => v.Value != null && !merged.ContainsKey(v.Key)))
            {
                merged.Add(value.Key, value.Value);
            }

            return merged;
        }
    }
}
