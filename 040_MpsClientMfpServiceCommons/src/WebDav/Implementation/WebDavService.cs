using System;
using System.Net;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Mps.Client.Mfp.Service.Commons.WebDav.Interfaces;
using NWebDav.Server;
using NWebDav.Server.Http;
using NWebDav.Server.HttpListener;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.WebDav.Implementation
{
    public class WebDavService : IWebDavService, ISelfHostedWebApp
    {
        private readonly ILogProvider _logger;
        private readonly IWebDavEnvironment _webDavEnvironment;
        private readonly HttpListener _httpListener;
        private readonly IAssetTokenValidator _assetTokenValidator;
        private readonly IWebDavValidator _webDavValidator;
        private readonly IWebDavDispatcher _webDavDispatcher;
        private readonly Func<IWebDavDispatcher> _webDavDispatcherFactroy;
        private readonly string _webDavRealm = "WebDAV Server";
        private readonly string _url;

        public WebDavService(ILogProvider logger, IWebDavEnvironment webDavEnvironment,
             HttpListener httpListener, IAssetTokenValidator assetTokenValidator,
             IWebDavValidator webDavValidator, Func<IWebDavDispatcher> webDavDispatcherFactroy)
        {
            _httpListener = httpListener;
            _webDavEnvironment = webDavEnvironment;
            _assetTokenValidator = assetTokenValidator;
            _webDavValidator = webDavValidator;
            _url = webDavEnvironment.WebDavBaseUrl;
            _logger = logger;
            _webDavDispatcherFactroy = webDavDispatcherFactroy;
            _webDavDispatcher = _webDavDispatcherFactroy();
        }

        public void SetDependencyResolver(ILifetimeScope scope)
        {
        }

        public void Shutdown()
        {
            Console.WriteLine("WebDavService shutting down");
        }

        public void Start()
        {
            _logger.Runtime.LogVerbose(Vendor.Default, "[WebDavService.Start] Starting.. ");

            //// Start self-hosted WebDAV server
            string mode =
#if DEBUG
            "Debug";
#else
            "Release";
#endif

            Console.WriteLine($"WebHost Running on {_url} ({mode} Mode)");

           
            _httpListener.Prefixes.Add(_url);
            
            //// Only Basic Authentication Supported.
            _httpListener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            _httpListener.Realm = _webDavRealm;

            _httpListener.Start();

            var cancellationSource = new CancellationTokenSource();
            
            DispatchHttpRequestsAsync(cancellationSource.Token);
        }

        public void Stop()
        {
            if (_httpListener != null && _httpListener.IsListening)
            {
                _httpListener.Stop();
            }
        }


        /// <summary>
        /// Receives and dispatches HTTP- and WebDAV-requests.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token that is used to request cancellation of the receiving task. </param>
        private async Task DispatchHttpRequestsAsync(CancellationToken cancellationToken)
        {
            HttpListenerContext httpListenerContext = null;
            
            var dispatcher =  new RequestHandlerFactory();
            while (!cancellationToken.IsCancellationRequested && (httpListenerContext = await _httpListener.GetContextAsync().ConfigureAwait(false)) != null)
            {
                try
                {
                    IHttpContext context;
                    // Mono's HttpListener sets the Basic user but leaves IsAuthenticated false.
                    if (httpListenerContext.Request.IsAuthenticated || httpListenerContext.User != null)
                    {
                        //Http context for basic auth.
                        context = new HttpBasicContext(httpListenerContext, (identity) =>
                        {
                            bool validationResult = false;
                            try
                            {
                                _webDavValidator.Validate(identity);
                                validationResult = true;
                            }
                            catch (Exception)
                            {
                                validationResult = false;
                            }
                            return validationResult;
                        });
                        await _webDavDispatcher.DispatchRequestAsync(context).ConfigureAwait(false);
                        continue;

                    }
                    
                    //Http context not supported.
                    context = new HttpContext(httpListenerContext);
                    await _webDavDispatcher.DispatchRequestAsync(context).ConfigureAwait(false);          
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Vendor.Default, ex, "Exception caught in [WebDavService.DispatchHttpRequestsAsync]" +ex.Message);
                    try
                    {
                        httpListenerContext.Response.StatusCode = (int) (ex is AuthenticationException ? HttpStatusCode.Unauthorized : HttpStatusCode.InternalServerError);
                    }
                    catch (Exception statusEx)
                    {
                        _logger.Runtime.LogError(Vendor.Default, statusEx, "Unable to set status in [WebDavService.DispatchHttpRequestsAsync]" + statusEx.Message);
                    }
                    try
                    {
                        httpListenerContext.Response.Close();
                    }
                    catch (Exception closeEx)
                    {
                        _logger.Runtime.LogError(Vendor.Default, closeEx, "Unable to close response in [WebDavService.DispatchHttpRequestsAsync]" + closeEx.Message);
                    }
                }
            }
        }
    }
}
