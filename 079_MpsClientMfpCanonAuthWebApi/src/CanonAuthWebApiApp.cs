/*
 * Hosts the Canon authentication Web API in-process over OWIN, but only when the site is not cloud
 * based; otherwise every method does nothing and the fields stay unset. The constructor prepares
 * the shared startup object with the web environment, a new HttpConfiguration and the address.
 * SetDependencyResolver gives that object the container, Start launches the HttpListener host with
 * the startup's Configuration, and Stop disposes the host.
 */
using Autofac;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using System;
using System.Web.Http;
using Microsoft.Owin.Hosting;

namespace Mps.Client.Mfp.Canon.Auth.WebApi {
    public class CanonAuthWebApiApp : ISelfHostedWebApp {
        public CanonAuthWebApiApp(IWebEnvironment webEnvironment,
            ISecurePullPrintEnvironment sppEnvironment,
            IOwinWebAppStartup startup) {
            // The flag is fixed here, and every later call checks it before touching _startup,
            // _url or _server.
            _isEnabled = !sppEnvironment.IsCloudBasedSiteService;

            if (_isEnabled) {
                _startup = startup;
                _startup.environmentService = webEnvironment;
                _startup.Config = new HttpConfiguration();
                _url = webEnvironment.WebAddress;
            }
        }

        public void SetDependencyResolver(ILifetimeScope scope) {
            if (_isEnabled) {
                _startup.container = scope;
            }
        }

        public void Start() {
            if (_isEnabled) {
                // WebApp.Start runs _startup.Configuration while it starts, so the container and
                // Config have to be set on the startup before this call.
                _server = WebApp.Start(new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, _startup.Configuration);
                Console.WriteLine("ServiceHost started on " + _url);
            }
        }

        public void Shutdown() {
            if (_isEnabled) {
                // Shutdown only logs; the listener is released only by Stop.
                Console.WriteLine("ServiceHost shutting down");
            }
        }

        public void Stop() {
            if (_isEnabled) {
                Console.WriteLine("Server shutting down");
                // _server is assigned by Start, so Stop depends on Start having run before this call.
                _server.Dispose();
                Console.WriteLine("ServiceHost stopped");
            }
        }


        private readonly bool _isEnabled;
        private readonly string _url;
        private readonly IOwinWebAppStartup _startup;
        private IDisposable _server;
    }
}
