/*
 * Hosts the Ricoh auth Web API in-process over OWIN with the HttpListener server, but only when
 * the site is not a cloud-based site service. The expected order is construction, then
 * SetDependencyResolver to hand the startup its Autofac scope, then Start, and finally Stop, which
 * disposes the server that Start created. When hosting is disabled, every method does nothing and
 * the startup, URL and server stay unset.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi
{
    using System;

    using Autofac;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
    using System.Web.Http;
    using Microsoft.Owin.Hosting;

    public class RicohAuthWebApiApp : ISelfHostedWebApp
    {
        private readonly bool _isEnabled;

        private readonly string _url;

        private readonly IOwinWebAppStartup _startup;

        private IDisposable _server;

        public RicohAuthWebApiApp
        (
            IWebEnvironment webEnvironment,
            ISecurePullPrintEnvironment sppEnvironment,
            IOwinWebAppStartup startup
        )
        {
            // This flag is fixed at construction and guards every other method.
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
                // The startup's Configuration method builds the OWIN pipeline. The returned handle
                // keeps the listener open until Stop disposes it.
                _server = WebApp.Start(new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, _startup.Configuration);
                Console.WriteLine("ServiceHost started on " + _url);
            }
        }

        public void Shutdown()
        {
            if (_isEnabled)
            {
                // Only logs; the server keeps listening until Stop is called.
                Console.WriteLine("ServiceHost shutting down");
            }
        }

        public void Stop()
        {
            if (_isEnabled)
            {
                Console.WriteLine("Server shutting down");
                _server.Dispose();
                Console.WriteLine("ServiceHost stopped");
            }
        }
    }
}
