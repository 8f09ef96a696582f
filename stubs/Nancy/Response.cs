// Stand-in for Nancy: a response (status, headers, cookies, body writer) and the conversions routes rely on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Nancy.Cookies;

namespace Nancy
{
    public class Response
    {
        public Response()
        {
            StatusCode = HttpStatusCode.OK;
            ContentType = "text/html";
            Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Cookies = new List<NancyCookie>();
            Contents = stream => { };
        }

        public HttpStatusCode StatusCode { get; set; }

        public string ReasonPhrase { get; set; }

        public string ContentType { get; set; }

        public IDictionary<string, string> Headers { get; set; }

        public IList<NancyCookie> Cookies { get; }

        public Action<Stream> Contents { get; set; }

        public static implicit operator Response(HttpStatusCode statusCode) => new Response { StatusCode = statusCode };

        public static implicit operator Response(int statusCode) => new Response { StatusCode = (HttpStatusCode)statusCode };

        public static implicit operator Response(string contents) => new Response { Contents = StringContents(contents) };

        public static implicit operator Response(Action<Stream> streamFactory) => new Response { Contents = streamFactory };

        protected static Action<Stream> StringContents(string contents)
        {
            return stream =>
            {
                var bytes = Encoding.UTF8.GetBytes(contents ?? string.Empty);
                stream.Write(bytes, 0, bytes.Length);
            };
        }
    }
}
