// Stand-in for Nancy: binds a model from the JSON body, or from form, query and route values by property name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Nancy.Extensions;
using Nancy.Json;
using Newtonsoft.Json;

namespace Nancy.ModelBinding
{
    public static class ModuleExtensions
    {
        public static TModel Bind<TModel>(this INancyModule module)
        {
            var request = module.Request;
            string contentType = request.Headers["Content-Type"].FirstOrDefault() ?? string.Empty;
            string body = request.Body.AsString();

            TModel model = default(TModel);
            if (contentType.IndexOf("json", StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrWhiteSpace(body))
            {
                model = JsonConvert.DeserializeObject<TModel>(body, JsonSettings.SerializerSettings);
            }
            if (model == null)
            {
                model = Activator.CreateInstance<TModel>();
            }

            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            Merge(values, module.Context?.Parameters as DynamicDictionary);
            Merge(values, request.Query as DynamicDictionary);
            Merge(values, request.Form as DynamicDictionary);

            foreach (var property in typeof(TModel).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
            {
                if (values.TryGetValue(property.Name, out var raw) && raw != null && IsDefault(property.GetValue(model), property.PropertyType))
                {
                    var converter = TypeDescriptor.GetConverter(property.PropertyType);
                    if (converter.CanConvertFrom(typeof(string)))
                    {
                        property.SetValue(model, converter.ConvertFromString(null, CultureInfo.InvariantCulture, raw.ToString()));
                    }
                }
            }
            return model;
        }

        private static void Merge(IDictionary<string, object> target, DynamicDictionary source)
        {
            if (source == null)
            {
                return;
            }
            foreach (var pair in source.ToDictionary())
            {
                target[pair.Key] = pair.Value;
            }
        }

        private static bool IsDefault(object value, Type type)
        {
            return value == null || (type.IsValueType && value.Equals(Activator.CreateInstance(type)));
        }
    }
}
