// Stand-in for Nancy: finds a view (name.sshtml/.html/.htm, also under views/) below the root path and fills in @Model.Property references.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Nancy
{
    internal static class ViewEngine
    {
        private static readonly string[] Extensions = { ".sshtml", ".html", ".htm" };
        private static readonly Regex ModelReference = new Regex(@"@Model((?:\.[A-Za-z_][A-Za-z0-9_]*)+)");

        public static string Render(string rootPath, string viewName, object model)
        {
            string viewPath = new[] { string.Empty, "views" }
                .SelectMany(folder => Extensions.Select(ext => Path.Combine(rootPath, folder, viewName.Replace('/', Path.DirectorySeparatorChar) + ext)))
                .FirstOrDefault(File.Exists);
            if (viewPath == null)
            {
                throw new InvalidOperationException("View '" + viewName + "' was not found below " + rootPath + ".");
            }

            string template = File.ReadAllText(viewPath);
            return ModelReference.Replace(template, match =>
            {
                object value = model;
                foreach (var name in match.Groups[1].Value.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    value = Member(value, name);
                }
                return value?.ToString() ?? string.Empty;
            });
        }

        private static object Member(object target, string name)
        {
            if (target == null)
            {
                return null;
            }
            if (target is IDictionary dictionary)
            {
                return dictionary.Contains(name) ? dictionary[name] : null;
            }
            var property = target.GetType().GetProperty(name);
            if (property != null)
            {
                return property.GetValue(target);
            }
            return target.GetType().GetField(name)?.GetValue(target);
        }
    }
}
