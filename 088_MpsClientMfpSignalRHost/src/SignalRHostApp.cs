/*
 * Self-hosts the OWIN pipeline on HttpListener at the address from the web environment. The
 * constructor gives the environment and a new HttpConfiguration to the startup object.
 * SetDependencyResolver must supply the Autofac scope before Start, because Start runs the
 * startup's Configuration, which builds the SignalR and Web API resolvers from that scope. Stop
 * needs a prior Start, as it disposes the server Start created.
 */
using System;
using System.Diagnostics;
using Autofac;
using Microsoft.Owin.Hosting;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

namespace Mps.Client.Mfp.SignalRHost
{
    /// <summary>
    /// Self-hosted SignalR application
    /// </summary>
    public class SignalRHostApp : ISelfHostedWebApp
    {
        private readonly string _url;
        private readonly IOwinWebAppStartup _startup;
        private IDisposable _server;

        public SignalRHostApp(IWebEnvironment environmentService, IOwinWebAppStartup startup)
        {
            _startup = startup;
            _startup.environmentService = environmentService;

            var config = new System.Web.Http.HttpConfiguration();
            _startup.Config = config;
            _url = environmentService.WebAddress;
        }

        public void SetDependencyResolver(ILifetimeScope scope)
        {
            _startup.container = scope;
        }

        public void Start()
        {
            Console.WriteLine("Service is starting at {0}", _url);
            _server = WebApp.Start(new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, _startup.Configuration);
            Trace.Listeners.Remove("HostingTraceListener");
        }

        public void Shutdown()
        {
            // This only writes a message; the server itself is released in Stop.
            Console.WriteLine("ServiceHost shutting down");
        }

        public void Stop()
        {
            Console.WriteLine("Server shutting down");
            _server.Dispose();
            Console.WriteLine("ServiceHost stopped");
        }
    }
}
