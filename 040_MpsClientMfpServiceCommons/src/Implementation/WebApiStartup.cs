/*
 * OWIN startup that runs Web API on an Autofac container with a caller-supplied list of delegating
 * handlers. Config and container must be assigned before Configuration runs, since both are read
 * there. Controller assemblies are resolved through AssemblyBasedResolver built from the type
 * passed to the constructor. The pipeline order is the Autofac scope injector, then CORS allowing
 * all origins, then compression, then the Autofac Web API bridge and Web API itself.
 */
using Autofac;
using Autofac.Integration.WebApi;
using Mps.Client.Mfp.Service.Commons;
using Owin;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Web.Http.Dispatcher;
using System.Net.Http;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Web.Commons.Middleware;
using Microsoft.Owin.Cors;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class WebApiStartup : IOwinWebAppStartup
    {
        public HttpConfiguration Config { get; set; }
        public ILifetimeScope container { get; set; }
        public IWebEnvironment environmentService { get; set; }
        private Type _webApiType;
        private List<DelegatingHandler> _handlers;

        public WebApiStartup(Type webApiType, List<DelegatingHandler> handlers)
        {
            _webApiType = webApiType;
            _handlers = handlers;
        }

        public virtual void Configuration(IAppBuilder app)
        {
            Config.DependencyResolver = new AutofacWebApiDependencyResolver(container);
            Config.Services.Replace(typeof(IAssembliesResolver), new AssemblyBasedResolver(_webApiType));
            Config.MapHttpAttributeRoutes();
            app.UseAutofacLifetimeScopeInjector(container);

            // Handlers run in list order, and the first handler added sees each request first.
            AddHandlers();
            app.UseCors(CorsOptions.AllowAll);
            app.UseMiddlewareFromContainer<OwinCompression>();
            app.UseAutofacWebApi(Config);
            app.UseWebApi(Config);
        }

        /// <summary>
        /// Virtual, so subclasses can change which handlers are registered; the base version adds
        /// every handler from the constructor list.
        /// </summary>
        protected virtual void AddHandlers()
        {
            _handlers.ForEach(Config.MessageHandlers.Add);
        }
    }
}
