// Stand-in for NWebDav.Server: dispatches each HTTP request to the WebDAV handler of its method and closes the response.
using System;
using System.Threading.Tasks;
using NWebDav.Server.Handlers;
using NWebDav.Server.Http;
using NWebDav.Server.Stores;

namespace NWebDav.Server
{
    public interface IWebDavDispatcher
    {
        Task DispatchRequestAsync(IHttpContext httpContext);
    }

    public interface IRequestHandler
    {
        Task<bool> HandleRequestAsync(IHttpContext httpContext, IStore store);
    }

    public interface IRequestHandlerFactory
    {
        IRequestHandler GetRequestHandler(IHttpContext httpContext);
    }

    public class RequestHandlerFactory : IRequestHandlerFactory
    {
        public IRequestHandler GetRequestHandler(IHttpContext httpContext)
        {
            switch (httpContext.Request.HttpMethod?.ToUpperInvariant())
            {
                case "GET":
                case "HEAD":
                    return new GetAndHeadHandler();
                case "PUT":
                    return new PutHandler();
                case "PROPFIND":
                    return new PropFindHandler();
                case "MKCOL":
                    return new MkcolHandler();
                case "DELETE":
                    return new DeleteHandler();
                case "OPTIONS":
                    return new OptionsHandler();
                default:
                    return null;
            }
        }
    }

    public class WebDavDispatcher : IWebDavDispatcher
    {
        private readonly IStore _store;
        private readonly IRequestHandlerFactory _requestHandlerFactory;

        public WebDavDispatcher(IStore store, IRequestHandlerFactory requestHandlerFactory = null)
        {
            _store = store ?? throw new ArgumentNullException(nameof(store));
            _requestHandlerFactory = requestHandlerFactory ?? new RequestHandlerFactory();
        }

        public async Task DispatchRequestAsync(IHttpContext httpContext)
        {
            try
            {
                var handler = _requestHandlerFactory.GetRequestHandler(httpContext);
                if (handler == null)
                {
                    httpContext.Response.SetStatus(DavStatusCode.NotImplemented);
                }
                else if (!await handler.HandleRequestAsync(httpContext, _store).ConfigureAwait(false))
                {
                    httpContext.Response.SetStatus(DavStatusCode.NotImplemented);
                }
            }
            catch (Exception)
            {
                try
                {
                    httpContext.Response.SetStatus(DavStatusCode.InternalServerError);
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                await httpContext.CloseAsync().ConfigureAwait(false);
            }
        }
    }

    public static class ResponseHelper
    {
        public static void SetStatus(this IHttpResponse response, DavStatusCode statusCode)
        {
            response.Status = (int)statusCode;
            response.StatusDescription = statusCode.ToString();
        }
    }
}
