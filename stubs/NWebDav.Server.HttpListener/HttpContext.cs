// Stand-in for NWebDav.Server.HttpListener: wraps a System.Net.HttpListenerContext as the WebDAV IHttpContext (anonymous, or Basic with an identity check).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Authentication;
using System.Security.Principal;
using System.Threading.Tasks;
using NWebDav.Server.Http;

namespace NWebDav.Server.HttpListener
{
    public class HttpContext : IHttpContext
    {
        private readonly HttpListenerContext _context;

        public HttpContext(HttpListenerContext context)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            Request = new HttpRequest(context.Request);
            Response = new HttpResponse(context.Response);
        }

        public IHttpRequest Request { get; }

        public IHttpResponse Response { get; }

        public virtual IHttpSession Session => null;

        public Task CloseAsync()
        {
            _context.Response.Close();
            return Task.CompletedTask;
        }
    }

    public class HttpBasicContext : HttpContext
    {
        private readonly IHttpSession _session;

        public HttpBasicContext(HttpListenerContext context, Func<HttpListenerBasicIdentity, bool> checkIdentity) : base(context)
        {
            var identity = context.User?.Identity as HttpListenerBasicIdentity;
            if (identity == null || (checkIdentity != null && !checkIdentity(identity)))
            {
                throw new AuthenticationException("Invalid basic credentials.");
            }
            _session = new HttpSession(context.User);
        }

        public override IHttpSession Session => _session;
    }

    public class HttpSession : IHttpSession
    {
        public HttpSession(IPrincipal principal)
        {
            Principal = principal;
        }

        public IPrincipal Principal { get; }
    }

    public class HttpRequest : IHttpRequest
    {
        private readonly HttpListenerRequest _request;

        public HttpRequest(HttpListenerRequest request)
        {
            _request = request;
        }

        public string HttpMethod => _request.HttpMethod;

        public Uri Url => _request.Url;

        public string RemoteEndPoint => _request.UserHostName;

        public IEnumerable<string> Headers => _request.Headers.AllKeys;

        public string GetHeaderValue(string header) => _request.Headers[header];

        public Stream Stream => _request.InputStream;
    }

    public class HttpResponse : IHttpResponse
    {
        private readonly HttpListenerResponse _response;

        public HttpResponse(HttpListenerResponse response)
        {
            _response = response;
        }

        public int Status { get => _response.StatusCode; set => _response.StatusCode = value; }

        public string StatusDescription { get => _response.StatusDescription; set => _response.StatusDescription = value; }

        public void SetHeaderValue(string header, string value)
        {
            switch (header.ToLowerInvariant())
            {
                case "content-length":
                    _response.ContentLength64 = long.Parse(value);
                    break;
                case "content-type":
                    _response.ContentType = value;
                    break;
                default:
                    _response.Headers[header] = value;
                    break;
            }
        }

        public Stream Stream => _response.OutputStream;
    }
}
