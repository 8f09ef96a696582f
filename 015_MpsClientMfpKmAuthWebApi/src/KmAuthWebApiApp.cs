namespace Mps.Client.Mfp.Km.Auth.WebApi
{
    using System;

    using Autofac;

    using Microsoft.Owin.Hosting;

    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

    using System.Web.Http;

    /// <summary>
    /// Self-hosted web application
    /// </summary>
    public class KmAuthWebApiApp : ISelfHostedWebApp
    {
        private readonly string _url;
        private readonly IOwinWebAppStartup _startup;

        private IDisposable _server;

        /// <summary>
        /// Initializes a new instance of the <see cref="KmAuthWebApiApp"/> class
        /// </summary>
        /// <param name="webEnvironment">The web environment</param>
        /// <param name="sppEnvironment">The secure pull print environment</param>
        /// <param name="startup"> The startup instance</param>
        public KmAuthWebApiApp(IWebEnvironment webEnvironment, ISecurePullPrintEnvironment sppEnvironment, IOwinWebAppStartup startup)
        {
           
            // The startup is a single shared instance, so the environment and the new
            // HttpConfiguration set here are what every later user of it sees.
            this._startup = startup;
            this._startup.environmentService = webEnvironment;
            this._startup.Config = new HttpConfiguration();
            // The address comes from the web environment; with KmWebEnvironment it always ends in
            // "km/".
            this._url = webEnvironment.WebAddress;
        }

        /// <summary>
        /// Sets the dependency resolver
        /// </summary>
        /// <param name="scope">The scope</param>
        public void SetDependencyResolver(ILifetimeScope scope)
        {
            // The scope is stored on the startup rather than in this class, which keeps no
            // reference of its own.
            this._startup.container = scope;
        }

        /// <summary>
        /// Starts the self-hosted web app on its URL
        /// </summary>
        public void Start()
        {
            this._server = WebApp.Start(new StartOptions(this._url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, this._startup.Configuration);
            Console.WriteLine("ServiceHost started on " + this._url);
        }

        /// <summary>
        /// Shut's down the service
        /// </summary>
        public void Shutdown()
        {
            Console.WriteLine("ServiceHost shutting down");
        }

        /// <summary>
        /// Stops the host
        /// </summary>
        public void Stop()
        {
            Console.WriteLine("Server shutting down");
            this._server.Dispose();
            Console.WriteLine("ServiceHost stopped");
        }
    }
}
