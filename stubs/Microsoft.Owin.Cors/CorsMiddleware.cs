// Stand-in for Microsoft.Owin.Cors: answers preflight requests and adds the CORS response headers the options allow.
using System;
using System.Threading.Tasks;
using Microsoft.Owin;
using Microsoft.Owin.Cors;

namespace Microsoft.Owin.Cors
{
    public class CorsMiddleware : OwinMiddleware
    {
        private readonly CorsOptions _options;

        public CorsMiddleware(OwinMiddleware next, CorsOptions options) : base(next)
        {
            _options = options;
        }

        public override Task Invoke(IOwinContext context)
        {
            string origin = context.Request.Headers["Origin"];
            if (string.IsNullOrEmpty(origin) || !_options.AllowAnyOrigin)
            {
                return Next.Invoke(context);
            }

            var headers = context.Response.Headers;
            headers["Access-Control-Allow-Origin"] = _options.SupportsCredentials ? origin : "*";
            if (_options.SupportsCredentials)
            {
                headers["Access-Control-Allow-Credentials"] = "true";
            }

            string requestedMethod = context.Request.Headers["Access-Control-Request-Method"];
            if (string.Equals(context.Request.Method, "OPTIONS", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(requestedMethod))
            {
                if (_options.AllowAnyMethod)
                {
                    headers["Access-Control-Allow-Methods"] = requestedMethod;
                }
                string requestedHeaders = context.Request.Headers["Access-Control-Request-Headers"];
                if (_options.AllowAnyHeader && !string.IsNullOrEmpty(requestedHeaders))
                {
                    headers["Access-Control-Allow-Headers"] = requestedHeaders;
                }
                context.Response.StatusCode = 200;
                return Task.CompletedTask;
            }

            return Next.Invoke(context);
        }
    }
}

namespace Owin
{
    public static class CorsExtensions
    {
        public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options)
        {
            return app.Use(typeof(CorsMiddleware), options);
        }
    }
}
