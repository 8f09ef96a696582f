/*
 * Self-hosts the HP callback operation Web API on an HttpListener-based OWIN server at the web
 * environment's address. The constructor gives the shared startup its environment and
 * HttpConfiguration, SetDependencyResolver hands it the Autofac scope, Start builds options for
 * the URL and launches the server, and Stop disposes it. Stop needs Start to have run first, since
 * _server is null until then.
 */
using Autofac;
using Microsoft.Owin.Hosting;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using System;
using System.Net.Http.Headers;
using System.Web.Http;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services
{
	public class HpCallbackOperationWebApiApp : ISelfHostedWebApp
	{
		private const string OwinServerFactory = "Microsoft.Owin.Host.HttpListener";
		private const string HostingTraceListener = "HostingTraceListener";
		private readonly string _url;
		private readonly IOwinWebAppStartup _startup;
		private readonly Func<string, StartOptions> _startOptions;
		private IDisposable _server;

		public HpCallbackOperationWebApiApp(
			IWebEnvironment webEnvironment,
			ISecurePullPrintEnvironment sppEnvironment,
			IOwinWebAppStartup startup,
			HttpConfiguration httpConfig,
			Func<string, StartOptions> startOptions)
		{
			_startup = startup;
			_startup.environmentService = webEnvironment;
			_startup.Config = httpConfig;
			_url = webEnvironment.WebAddress;
			  
			_startup.Config = httpConfig;
			_startOptions = startOptions;
		}

		public void SetDependencyResolver(ILifetimeScope scope)
		{
			_startup.container = scope;
		}

		public void Start()
		{
			var options = _startOptions(_url);
			// Replaces any server factory that the options delegate set, so the HttpListener host
			// is always used.
			options.ServerFactory = OwinServerFactory;
			_server = WebApp.Start(options, _startup.Configuration);
			Console.WriteLine("ServiceHost started on " + _url);
		}

		public void Shutdown()
		{
			// Only writes a message, and the server keeps listening until Stop disposes it.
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
