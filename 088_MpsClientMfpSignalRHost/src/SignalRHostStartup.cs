/*
 * Builds the OWIN pipeline for the self-hosted service: SignalR first, then CORS and Web API, all
 * resolving services from the Autofac scope the host supplies. ConfigureBackChannel creates one
 * Autofac-backed SignalR resolver and, if configured, scales it out over a Redis backplane. For a
 * cloud-based site service it switches data protection to AES keys derived from the configured
 * shared key. It then maps SignalR with that resolver and installs it in GlobalHost, so
 * Transmitter's hub context sees the same connections. Config and container are set by
 * SignalRHostApp and must be in place before Configuration runs.
 */
using System;
using System.Web.Http;
using Autofac;
using Autofac.Integration.SignalR;
using Autofac.Integration.WebApi;
using Microsoft.AspNet.SignalR;
using Microsoft.Owin.Cors;
using Microsoft.Owin.Security.DataProtection;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Mps.Client.Mfp.SignalRHost.Implementation;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using Owin;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;

namespace Mps.Client.Mfp.SignalRHost
{
    public class SignalRHostStartup : IOwinWebAppStartup
    {
        private readonly IBackChannelEnvironment _backChannelEnvironment;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;
        private readonly IGatewayEnvironment _gatewayEnvironment;

        public HttpConfiguration Config { get; set; }
        public ILifetimeScope container { get; set; }
        public IWebEnvironment environmentService { get; set; }

        public SignalRHostStartup(IBackChannelEnvironment backChannelEnvironment, ISecurePullPrintEnvironment securePullPrintEnvironment, IGatewayEnvironment gatewayEnvironment)
        {
            _backChannelEnvironment = backChannelEnvironment;
            _securePullPrintEnvironment = securePullPrintEnvironment;
            _gatewayEnvironment = gatewayEnvironment;
        }

        public void Configuration(IAppBuilder app)
        {
            ConfigureBackChannel(app);

            // Web API controllers resolve from the same scope, so container must already be set
            // through SetDependencyResolver.
            Config.DependencyResolver = new AutofacWebApiDependencyResolver(container);
            Config.Services.Replace(typeof(System.Web.Http.Dispatcher.IAssembliesResolver), new AssemblyBasedResolver(typeof(SignalRHostStartup)));

            // Attribute routes are registered ahead of the convention routes below.
            Config.MapHttpAttributeRoutes();

            Config.Routes.MapHttpRoute(
                name: "APIDefaultWithAction",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );

            // A bare "api" path fails the first template, which needs an action, and reaches the
            // Default controller here.
            Config.Routes.MapHttpRoute(
                name: "APIDefault",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { controller = "Default", id = RouteParameter.Optional }
            );

            // This route has no api prefix, so an empty path also resolves to the Default
            // controller.
            Config.Routes.MapHttpRoute
            (
                "Default"
                , "{controller}/{id}"
                , new { controller = "Default", id = RouteParameter.Optional }
            );

            // Opens a per-request Autofac lifetime scope in the OWIN environment, which
            // UseAutofacWebApi then lets Web API share.
            app.UseAutofacLifetimeScopeInjector(container);

            // CORS is added after MapSignalR, so it applies only to requests that fall through to
            // Web API. Requests on the SignalR path are handled by the branch mapped earlier.
            app.UseCors(CorsOptions.AllowAll);
            app.UseAutofacWebApi(Config);
            app.UseWebApi(Config);
        }

        private void ConfigureBackChannel(IAppBuilder app)
        {
            var signalrDependencyResolver = new AutofacDependencyResolver(container);

            // With the backplane, messages sent on one host are relayed through Redis to
            // connections on other hosts that use the same event key.
            if (_backChannelEnvironment.UseRedisBackplane)
            {
                var backplaneConfig = new RedisScaleoutConfiguration(_backChannelEnvironment.BackplaneConnectionString, _backChannelEnvironment.BackplaneEventKey);
                signalrDependencyResolver.UseStackExchangeRedis(backplaneConfig);
            }

            if (_securePullPrintEnvironment.IsCloudBasedSiteService)
            {
                // This is set before MapSignalR so SignalR picks up this provider when mapped.
                // Hosts given the same key then derive the same AES key.
                app.SetDataProtectionProvider(new AesDataProtectionProvider(_backChannelEnvironment.SharedSignalrKey));
            }

            app.MapSignalR(new HubConfiguration { Resolver = signalrDependencyResolver });

            // Transmitter reaches hubs through GlobalHost, so this must be the same resolver
            // passed to MapSignalR. Otherwise pushes would go to a connection manager that holds
            // none of these clients.
            GlobalHost.DependencyResolver = signalrDependencyResolver;

            if (_gatewayEnvironment.GatewayLongPollingTimeout.HasValue)
            {
                // The setting is in seconds. For example, 110 keeps a long-polling request open
                // for up to 110 seconds before it is closed and re-issued.
                GlobalHost.Configuration.ConnectionTimeout = TimeSpan.FromSeconds(_gatewayEnvironment.GatewayLongPollingTimeout.Value);
            }
        }
    }
}
