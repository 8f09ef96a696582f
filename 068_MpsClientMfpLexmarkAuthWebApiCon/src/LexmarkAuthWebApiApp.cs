using System;
using System.Web.Http;
using Autofac;
using Microsoft.Owin.Hosting;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

namespace Mps.Client.Mfp.Lexmark.Auth.WebApi
{
    /// <summary>
    /// Self-hosted Lexmark auth API on {BaseUrl}lexmark/; inert on a cloud-based site service.
    /// </summary>
    public class LexmarkAuthWebApiApp : ISelfHostedWebApp
    {
        private readonly bool _isEnabled;
        private readonly string _url;
        private readonly IOwinWebAppStartup _startup;
        private IDisposable _server;

        public LexmarkAuthWebApiApp(IWebEnvironment webEnvironment, ISecurePullPrintEnvironment sppEnvironment, IOwinWebAppStartup startup)
        {
            _isEnabled = !sppEnvironment.IsCloudBasedSiteService;
            if (_isEnabled)
            {
                _startup = startup;
                _startup.environmentService = webEnvironment;
                _startup.Config = new HttpConfiguration();
                _url = webEnvironment.WebAddress;
            }
        }

        public void SetDependencyResolver(ILifetimeScope scope)
        {
            if (_isEnabled)
            {
                _startup.container = scope;
            }
        }

        public void Start()
        {
            if (_isEnabled)
            {
                _server = WebApp.Start(new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, _startup.Configuration);
            }
        }

        public void Stop()
        {
            if (_isEnabled)
            {
                _server?.Dispose();
                _server = null;
            }
        }
    }
}
