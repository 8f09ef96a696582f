// Stand-in for Nancy: a plain-text response with a status code.
using System.Text;

namespace Nancy.Responses
{
    public class TextResponse : Response
    {
        public TextResponse(HttpStatusCode statusCode = HttpStatusCode.OK, string contents = null, Encoding encoding = null)
        {
            StatusCode = statusCode;
            ContentType = "text/plain; charset=utf-8";
            Contents = StringContents(contents);
        }

        public TextResponse(string contents, string contentType = "text/plain")
        {
            ContentType = contentType;
            Contents = StringContents(contents);
        }
    }
}
