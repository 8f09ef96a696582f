namespace Mps.Client.Mfp.WebHost
{
    using Autofac;
    using Microsoft.Owin.Hosting;
    using Mps.Client.Mfp.WebHost.Configuration;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
    using Owin;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Web.Http;

    public class WebApp : ISelfHostedWebApp
    {
        private static readonly string _relativeWebFolderRoot = "wwwroot";
        private readonly string _url;
        private readonly IOwinWebAppStartup _startup;
        private readonly IWebEnvironment _webEnvironment;
        private readonly ISecurePullPrintEnvironment _sppEnvironment;
        private IDisposable _server;

        internal static string WebRootFolder;

        public WebApp(IWebEnvironment webEnvironment, IOwinWebAppStartup startup, ISecurePullPrintEnvironment sppEnvironment)
        {
            _startup = startup;
            _webEnvironment = webEnvironment;
            _sppEnvironment = sppEnvironment;
            _startup.Config = new HttpConfiguration();
            _url = string.IsNullOrEmpty(_webEnvironment.WebAddress) ? "http://localhost:8080" : _webEnvironment.WebAddress;
            WebRootFolder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Startup).Assembly.Location), _relativeWebFolderRoot));
            Console.WriteLine("WebRootPath " + WebRootFolder);
        }

        public void SetDependencyResolver(ILifetimeScope scope)
        {
            _startup.container = scope;
        }

        public void Shutdown()
        {
            Console.WriteLine($"WebHost shutting down");
            _server.Dispose();
            Console.WriteLine("WebHost has stopped");
        }

        public void Start()
        {
#if DEBUG
            var modeString = "Debug";
            
#else
            var modeString = "Release";

#endif
            Console.WriteLine($"WebHost Running on " + _url + $" ({modeString} Mode)");
            if (_sppEnvironment.IsCloudBasedSiteService)
            {
                DisableCertificateValidation();
                var startOptions = new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" };
                var uri = new Uri(_url);
                startOptions.Urls.Add(string.Format("{0}://*:{1}", uri.Scheme, uri.Port));
                _server = global::Microsoft.Owin.Hosting.WebApp.Start(startOptions, _startup.Configuration);
            }
            else
                _server = global::Microsoft.Owin.Hosting.WebApp.Start(new StartOptions(_url) { ServerFactory = "Microsoft.Owin.Host.HttpListener" }, _startup.Configuration);
        }
        public void Stop()
        {
           Console.WriteLine($"WebHost shutting down");
            _server.Dispose();
            Console.WriteLine("WebHost has stopped");
        }

        private void DisableCertificateValidation()
        {
            ServicePointManager.ServerCertificateValidationCallback += (RemoteCertificateValidationCallback)((sender,
                                                                                                             cert,
                                                                                                             chain,
                                                                                                             sslPolicyErrors) => true);
        }
        
    }
}
