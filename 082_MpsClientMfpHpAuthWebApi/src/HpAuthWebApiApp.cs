/*
 * Self-hosted OWIN app around an injected startup object. The constructor gives startup the
 * environment and a new HttpConfiguration and takes the listen URL from the environment.
 * SetDependencyResolver stores the container scope on startup, Start runs the server with
 * startup's Configuration, and Stop disposes it.
 */
using System;
using Autofac;
using Microsoft.Owin.Hosting;
using Mps.Client.Mfp.Hp.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

namespace Mps.Client.Mfp.Hp.Auth.WebApi
{
    public class HpAuthWebApiApp : ISelfHostedWebApp
    {
        private readonly string _url;
        private readonly IOwinWebAppStartup _startup;
        private IDisposable _server;

        public HpAuthWebApiApp(IWebEnvironment environmentService, IOwinWebAppStartup startup)
        {
            _startup = startup;
            _startup.environmentService = environmentService;
            _startup.Config = new System.Web.Http.HttpConfiguration();
            _url = environmentService.WebAddress;
        }

        public void SetDependencyResolver(ILifetimeScope scope)
        {
            // The scope is only stored here; startup reads it when Start invokes its
            // Configuration.
            _startup.container = scope;
        }

        /// <inheritdoc />
        public void Start()
        {
            // The server factory string selects the HttpListener-based OWIN host, and the returned
            // handle is kept for Stop.
            _server = WebApp.Start(new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, _startup.Configuration);
            Console.WriteLine("ServiceHost started on " + _url);
        }

        /// <inheritdoc />
        public void Shutdown()
        {
            Console.WriteLine("ServiceHost shutting down");
        }

        /// <inheritdoc />
        public void Stop()
        {
            Console.WriteLine("Server shutting down");
            // _server is assigned only in Start, so Stop must come after a successful Start.
            _server.Dispose();
            Console.WriteLine("ServiceHost stopped");
        }
    }
}
