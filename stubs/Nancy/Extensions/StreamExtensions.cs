// Stand-in for Nancy: reads a request body as text without losing its position.
using System.IO;
using System.Text;

namespace Nancy.Extensions
{
    public static class StreamExtensions
    {
        public static string AsString(this Stream stream)
        {
            if (stream == null)
            {
                return string.Empty;
            }
            long position = stream.CanSeek ? stream.Position : 0;
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            var reader = new StreamReader(stream, Encoding.UTF8, true, 1024, true);
            string text = reader.ReadToEnd();
            if (stream.CanSeek)
            {
                stream.Position = position;
            }
            return text;
        }
    }
}
