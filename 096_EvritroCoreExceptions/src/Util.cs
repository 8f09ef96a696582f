/*
 * Flattens an object's readable public instance properties into a dictionary of property names to
 * string values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Evritro.Core.Exceptions
{
    internal static class Util
    {
        public static Dictionary<string, string> ObjectToDictionary(object parameters)
        {
            // Null input gives an empty dictionary instead of an exception.
            if (parameters == null)
                return new Dictionary<string, string>();

            var type = parameters.GetType();

            // Properties declared on the runtime type sort before inherited ones, and the stable
            // OrderBy keeps reflection order within each group.
            var orderedProps = type.GetRuntimeProperties()
                .OrderBy(p => p.DeclaringType == type ? 0 : 1);

            // Indexers and static or non-public getters are skipped, and Convert.ToString turns a
            // null property value into an empty string.
            var propertyValuesDict = orderedProps
                .Where(property =>
                    property.GetMethod != null &&
                    property.GetMethod.IsPublic &&
                    !property.GetMethod.IsStatic &&
                    property.GetIndexParameters().Length == 0)
                .Select(property => new KeyValuePair<string, string>(
                    property.Name,
                    Convert.ToString(property.GetValue(parameters))
                ))
                .ToArray();

            return propertyValuesDict.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }
    }
}
