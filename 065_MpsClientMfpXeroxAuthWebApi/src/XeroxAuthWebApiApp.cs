using Autofac;
using System;
using Microsoft.Owin.Hosting;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Xerox.Auth.WebApi.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

namespace Mps.Client.Mfp.Xerox.Auth.WebApi
{
    /// <summary>
    /// Provides the Mps Xerox Authentication WebApi Server
    /// </summary>
    public class XeroxAuthWebApiApp : ISelfHostedWebApp
    {
        /// <summary>
        /// Represents a flag if webapi is enabled.
        /// </summary>
        private readonly bool _isEnabled;
        /// <summary>
        /// The Url for the self hosted web api app
        /// </summary>
        private readonly string _url;

        /// <summary>
        /// StartUp class associated with this web api server
        /// </summary>
        private readonly IOwinWebAppStartup _startup;
        /// <summary>
        /// Xerox ScanFileWatcher
        /// </summary>
        private readonly IScannedFileWatcher _scannedFileWatcher;

        /// <summary>
        /// Self Hosted Web Application Server (OWIN SELF)
        /// </summary>
        private IDisposable _server;

        /// <inheritdoc />
        public XeroxAuthWebApiApp(
            IWebEnvironment environmentService,
            ISecurePullPrintEnvironment sppEnvironment,
            IOwinWebAppStartup startup,
            Func<IScannedFileWatcher> scannedFileWatcherFactory)
        {
            // The web API and scan watcher are only built for sites not run in the cloud; on cloud
            // sites every field stays null and each public method returns early.
            _isEnabled = !sppEnvironment.IsCloudBasedSiteService;
            if (_isEnabled)
            {
                // The startup is a single instance shared through the container, so the
                // environment and configuration set here are the ones the hosted server uses.
                _startup = startup;
                _startup.environmentService = environmentService;
                _startup.Config = new System.Web.Http.HttpConfiguration();
                _url = environmentService.WebAddress;

                // Resolving the factory here builds the watcher, which creates the scan folder if
                // it is missing and starts raising events at once.
                _scannedFileWatcher = scannedFileWatcherFactory();
            }
        }

        /// <inheritdoc />
        public void SetDependencyResolver(ILifetimeScope scope)
        {
            // On cloud sites the startup was never assigned, so this guard keeps it from being
            // dereferenced.
            if (!_isEnabled)
                return;

            // The startup resolves controllers and handlers from this scope, so it must be set
            // before the server starts.
            _startup.container = scope;
        }

        /// <summary>
        /// Starts the Server on the Xerox web address.
        /// </summary>
        public void Start()
        {
            if (!_isEnabled)
                return;

            Console.WriteLine("Service is starting at {0}", _url);
            _server = WebApp.Start(new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, _startup.Configuration);
        }

        /// <summary>
        /// Servers the shutdown request
        /// </summary>
        public void Shutdown()
        {
            if (!_isEnabled)
                return;

            Console.WriteLine("ServiceHost shutting down");
        }

        /// <summary>
        ///  Stop the Server
        /// </summary>
        public void Stop()
        {
            if (!_isEnabled)
                return;

            Console.WriteLine("Server shutting down");
            // This assumes the server was started first; if it never was, the field is still null.
            _server.Dispose();
            Console.WriteLine("ServiceHost stopped");
        }
    }
}
