// Stand-in for Nancy: serves files of one folder under the root path for requests below a URL prefix.
using System;
using System.IO;
using System.Linq;
using Nancy.Responses;

namespace Nancy.Conventions
{
    public static class StaticContentConventionBuilder
    {
        public static Func<NancyContext, string, Response> AddDirectory(string requestedPath, string contentPath = null, params string[] allowedExtensions)
        {
            string prefix = "/" + requestedPath.Trim('/') + "/";
            string folder = (contentPath ?? requestedPath).Trim('/');

            return (context, root) =>
            {
                string path = context.Request.Path ?? string.Empty;
                if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                string relative = Uri.UnescapeDataString(path.Substring(prefix.Length));
                string extension = Path.GetExtension(relative);
                if (allowedExtensions != null && allowedExtensions.Length > 0
                    && !allowedExtensions.Any(e => string.Equals(e.TrimStart('.'), extension.TrimStart('.'), StringComparison.OrdinalIgnoreCase)))
                {
                    return null;
                }

                string folderPath = Path.GetFullPath(Path.Combine(root, folder));
                string filePath = Path.GetFullPath(Path.Combine(folderPath, relative.Replace('/', Path.DirectorySeparatorChar)));
                if (!filePath.StartsWith(folderPath + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(filePath))
                {
                    return null;
                }

                return new GenericFileResponse(filePath.Substring(Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar).Length + 1));
            };
        }
    }
}
