using System;
using Autofac;
using Microsoft.Owin.Hosting;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

namespace Mps.Client.Mfp.Hp.PermissionsStore.WebApi
{
    /// <summary>
    /// Self-hosts the permissions store web API at {BaseUrl}HP/permissions/.
    /// </summary>
    public class HpPermissionsStoreWebApiApp : ISelfHostedWebApp
    {
        private readonly string _url;
        private readonly IOwinWebAppStartup _startup;
        private IDisposable _server;

        public HpPermissionsStoreWebApiApp(IWebEnvironment environmentService, IOwinWebAppStartup startup)
        {
            _startup = startup;
            _startup.environmentService = environmentService;
            _startup.Config = new System.Web.Http.HttpConfiguration();
            _url = environmentService.WebAddress;
        }

        public void SetDependencyResolver(ILifetimeScope scope)
        {
            _startup.container = scope;
        }

        public void Start()
        {
            _server = WebApp.Start(new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, _startup.Configuration);
            Console.WriteLine("ServiceHost started on " + _url);
        }

        public void Stop()
        {
            _server?.Dispose();
            Console.WriteLine("ServiceHost stopped");
        }
    }
}
