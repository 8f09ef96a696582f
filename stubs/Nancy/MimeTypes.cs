// Stand-in for Nancy: content types of served files by extension.
using System;
using System.Collections.Generic;
using System.IO;

namespace Nancy
{
    public static class MimeTypes
    {
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [".html"] = "text/html", [".htm"] = "text/html", [".js"] = "application/javascript", [".map"] = "application/json",
            [".css"] = "text/css", [".less"] = "text/css", [".json"] = "application/json", [".png"] = "image/png",
            [".gif"] = "image/gif", [".jpg"] = "image/jpeg", [".jpeg"] = "image/jpeg", [".svg"] = "image/svg+xml",
            [".xsd"] = "text/xml", [".xml"] = "text/xml", [".txt"] = "text/plain", [".ico"] = "image/x-icon",
            [".woff"] = "font/woff", [".woff2"] = "font/woff2", [".ttf"] = "application/x-font-truetype",
            [".eot"] = "application/vnd.ms-fontobject"
        };

        public static string GetMimeType(string fileName)
        {
            return Types.TryGetValue(Path.GetExtension(fileName) ?? string.Empty, out var type) ? type : "application/octet-stream";
        }
    }
}
