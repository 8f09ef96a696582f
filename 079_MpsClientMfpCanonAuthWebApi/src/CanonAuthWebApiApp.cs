using Autofac;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using System;
using System.Web.Http;

namespace Mps.Client.Mfp.Canon.Auth.WebApi {
    public class CanonAuthWebApiApp : ISelfHostedWebApp {
        /// <summary>
        /// When the site service is cloud based, nothing is wired up: startup, URL and server stay
        /// unset and every later call does nothing.
        /// </summary>
        public CanonAuthWebApiApp(IWebEnvironment webEnvironment,
            ISecurePullPrintEnvironment sppEnvironment,
            IOwinWebAppStartup startup) {
            _isEnabled = !sppEnvironment.IsCloudBasedSiteService;

            if (_isEnabled) {
                _startup = startup;
                // The environment and a fresh HttpConfiguration are set on the shared startup
                // before the container is assigned in SetDependencyResolver.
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

        public void Shutdown() {
            if (_isEnabled) {
                Console.WriteLine("ServiceHost shutting down");
            }
        }

        public void Stop() {
            if (_isEnabled) {
                Console.WriteLine("Server shutting down");
                // _server is never assigned in this class, so Stop depends on it having been set
                // before this call.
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
