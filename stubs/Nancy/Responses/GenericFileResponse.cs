// Stand-in for Nancy: sends a file below the root path; a missing file or one outside the root answers 404.
using System;
using System.IO;

namespace Nancy.Responses
{
    public class GenericFileResponse : Response
    {
        public static string RootPath { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        public GenericFileResponse(string filePath) : this(filePath, MimeTypes.GetMimeType(filePath))
        {
        }

        public GenericFileResponse(string filePath, string contentType)
        {
            string root = Path.GetFullPath(RootPath ?? string.Empty);
            string fullPath = Path.GetFullPath(Path.Combine(root, filePath ?? string.Empty));
            string rootWithSeparator = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(rootWithSeparator, StringComparison.Ordinal) || !File.Exists(fullPath))
            {
                StatusCode = HttpStatusCode.NotFound;
                return;
            }

            Filename = Path.GetFileName(fullPath);
            ContentType = contentType;
            Contents = stream =>
            {
                using (var file = File.OpenRead(fullPath))
                {
                    file.CopyTo(stream);
                }
            };
        }

        public string Filename { get; }
    }
}
