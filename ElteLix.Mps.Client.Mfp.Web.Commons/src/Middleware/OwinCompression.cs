using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Microsoft.Owin;

namespace ElteLix.Mps.Client.Mfp.Web.Commons.Middleware
{
    /// <summary>
    /// Gzips the response body when the client accepts gzip and the body is long enough.
    /// </summary>
    public class OwinCompression : OwinMiddleware
    {
        private readonly CompressionSettings _settings;

        public OwinCompression(OwinMiddleware next, CompressionSettings settings) : base(next)
        {
            _settings = settings;
        }

        public override async Task Invoke(IOwinContext context)
        {
            string acceptEncoding = context.Request.Headers["Accept-Encoding"];
            if (acceptEncoding == null || acceptEncoding.IndexOf("gzip", StringComparison.OrdinalIgnoreCase) < 0)
            {
                await Next.Invoke(context);
                return;
            }

            var originalBody = context.Response.Body;
            using (var buffer = new MemoryStream())
            {
                context.Response.Body = buffer;
                try
                {
                    await Next.Invoke(context);
                }
                finally
                {
                    context.Response.Body = originalBody;
                }

                buffer.Position = 0;
                if (buffer.Length < _settings.MinimumLength || context.Response.Headers.ContainsKey("Content-Encoding"))
                {
                    await buffer.CopyToAsync(originalBody);
                    return;
                }

                using (var compressed = new MemoryStream())
                {
                    using (var gzip = new GZipStream(compressed, CompressionLevel.Optimal, leaveOpen: true))
                    {
                        await buffer.CopyToAsync(gzip);
                    }
                    context.Response.Headers["Content-Encoding"] = "gzip";
                    context.Response.ContentLength = compressed.Length;
                    compressed.Position = 0;
                    await compressed.CopyToAsync(originalBody);
                }
            }
        }
    }
}
