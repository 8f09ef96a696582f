// Stand-in for System.Web.Http.Owin: OWIN middleware that turns the OWIN request into an HttpRequestMessage, runs it through Web API's HttpServer and writes the HttpResponseMessage back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;
using Microsoft.Owin;

namespace System.Web.Http.Owin
{
    public class HttpMessageHandlerAdapter : OwinMiddleware, IDisposable
    {
        private readonly HttpMessageInvoker _invoker;
        private readonly HttpConfiguration _configuration;

        public HttpMessageHandlerAdapter(OwinMiddleware next, HttpServer server) : base(next)
        {
            _configuration = server.Configuration;
            _invoker = new HttpMessageInvoker(server, disposeHandler: false);
        }

        public override async Task Invoke(IOwinContext context)
        {
            var owinContext = context as OwinContext ?? new OwinContext(context.Environment);
            var owinRequest = owinContext.Request;
            var owinResponse = owinContext.Response;

            string host = owinRequest.Host;
            if (string.IsNullOrEmpty(host))
            {
                host = owinRequest.LocalIpAddress + ":" + owinRequest.LocalPort;
            }
            string query = owinRequest.QueryString.HasValue ? "?" + owinRequest.QueryString.Value : string.Empty;
            var uri = new Uri(owinRequest.Scheme + "://" + host + owinRequest.PathBase.Value + owinRequest.Path.Value + query);

            using (var request = new HttpRequestMessage(new HttpMethod(owinRequest.Method), uri))
            {
                request.Content = new StreamContent(owinRequest.Body ?? new IO.MemoryStream());
                foreach (var header in owinRequest.Headers)
                {
                    if (!request.Headers.TryAddWithoutValidation(header.Key, (IEnumerable<string>)header.Value))
                    {
                        request.Content.Headers.TryAddWithoutValidation(header.Key, (IEnumerable<string>)header.Value);
                    }
                }

                request.Properties["MS_OwinContext"] = owinContext;
                request.Properties["MS_OwinEnvironment"] = owinContext.Environment;
                bool isLocal = owinContext.Get<bool>("server.IsLocal");
                request.SetRequestContext(new HttpRequestContext
                {
                    Configuration = _configuration,
                    IsLocal = isLocal,
                    IncludeErrorDetail = _configuration.IncludeErrorDetailPolicy == IncludeErrorDetailPolicy.Always
                        || (_configuration.IncludeErrorDetailPolicy != IncludeErrorDetailPolicy.Never && isLocal),
                    Principal = owinRequest.User,
                    Url = new UrlHelper(request),
                    VirtualPathRoot = owinRequest.PathBase.HasValue ? owinRequest.PathBase.Value : "/"
                });

                HttpResponseMessage response = await _invoker.SendAsync(request, owinRequest.CallCancelled).ConfigureAwait(false);
                using (response)
                {
                    if (response.StatusCode == HttpStatusCode.NotFound
                        && request.Properties.TryGetValue("MS_NoRouteMatched", out var noRoute) && noRoute is bool unmatched && unmatched)
                    {
                        await Next.Invoke(owinContext).ConfigureAwait(false);
                        return;
                    }

                    owinResponse.StatusCode = (int)response.StatusCode;
                    owinResponse.ReasonPhrase = response.ReasonPhrase;
                    foreach (var header in response.Headers)
                    {
                        owinResponse.Headers.Remove(header.Key);
                        ((IDictionary<string, string[]>)owinResponse.Headers).Add(header.Key, header.Value.ToArray());
                    }
                    if (response.Content != null)
                    {
                        long? length = response.Content.Headers.ContentLength;
                        foreach (var header in response.Content.Headers)
                        {
                            owinResponse.Headers.Remove(header.Key);
                            ((IDictionary<string, string[]>)owinResponse.Headers).Add(header.Key, header.Value.ToArray());
                        }
                        await response.Content.CopyToAsync(owinResponse.Body).ConfigureAwait(false);
                    }
                }
            }
        }

        public void Dispose()
        {
            _invoker.Dispose();
        }
    }
}
