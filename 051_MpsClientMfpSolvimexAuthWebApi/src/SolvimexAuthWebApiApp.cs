namespace Mps.Client.Mfp.Solvimex.Auth.WebApi
{
    using Microsoft.Owin.Hosting;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
    using System;
    using System.Web.Http;

    /// <summary>
    /// The Solvimex Auth Web API application
    /// </summary>
    public class SolvimexAuthWebApiApp : ISelfHostedWebApp
    {
        /// <summary>
        /// Server Factory
        /// </summary>
        private const string OwinServerFactory = "Microsoft.Owin.Host.HttpListener";

        /// <summary>
        /// Host Trace
        /// </summary>
        private const string HostingTraceListener = "HostingTraceListener";

        /// <summary>
        /// Variables
        /// </summary>
        private readonly bool _isEnabled;
        private readonly string _url;
        private readonly IOwinWebAppStartup _startup;
        private readonly Func<string, StartOptions> _startOptions;
        private IDisposable _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="SolvimexAuthWebApiApp"/> class.
        /// </summary>
        /// <param name="webEnvironment">The web environment</param>
        /// <param name="sppEnvironment">The spp environment</param>
        /// <param name="startup">The start up</param>
        /// <param name="httpConfig">The HTTP configuration</param>
        /// <param name="startOptions">The start options</param>
        public SolvimexAuthWebApiApp(IWebEnvironment webEnvironment, Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces.ISecurePullPrintEnvironment sppEnvironment, IOwinWebAppStartup startup, HttpConfiguration httpConfig, Func<string, StartOptions> startOptions)
        {
            // The app is disabled when the site service runs in the cloud; every other member
            // checks this flag and does nothing in that case.
            _isEnabled = !sppEnvironment.IsCloudBasedSiteService;
            if (_isEnabled)
            {
                // These fields stay null when disabled, so any later use must sit behind the
                // _isEnabled check.
                _startup = startup;
                _startup.environmentService = webEnvironment;
                _url = webEnvironment.WebAddress;
                _startup.Config = httpConfig;
                _startOptions = startOptions;
            }
        }

        /// <summary>
        /// Sets the dependency resolver scope.
        /// </summary>
        /// <param name="scope">The scope.</param>
        public void SetDependencyResolver(Autofac.ILifetimeScope scope)
        {
            if (_isEnabled)
            {
                // The lifetime scope is handed to the startup object, which is the same single
                // instance the constructor configured.
                _startup.container = scope;
            }
        }

        /// <summary>
        /// Starts the self-hosted web app on its URL.
        /// </summary>
        public void Start()
        {
            if (_isEnabled)
            {
                var options = _startOptions(_url);
                options.ServerFactory = OwinServerFactory;
                _server = WebApp.Start(options, _startup.Configuration);
                Console.WriteLine("ServiceHost started on " + _url);
            }
        }

        /// <summary>
        /// Shuts down.
        /// </summary>
        public void Shutdown()
        {
            if (_isEnabled)
            {
                Console.WriteLine("ServiceHost shutting down");
            }
        }

        /// <summary>
        /// Stops the debug self hosting web App.
        /// </summary>
        public void Stop()
        {
            // _server is never assigned in this class, so Dispose here relies on it being set
            // elsewhere before Stop is called.
            if (_isEnabled)
            {
                Console.WriteLine("Server shutting down");
                _server.Dispose();
                Console.WriteLine("ServiceHost stopped");
            }
        }
    }
}
