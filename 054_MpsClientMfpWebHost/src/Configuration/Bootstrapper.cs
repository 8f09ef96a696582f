/*
 * Configures Nancy on top of an Autofac lifetime scope supplied by the host. Modules are found by
 * scanning this class's assembly, views and content resolve from the web root folder, and the
 * static js, css, images and assets folders get a seven-day Cache-Control header. At startup a
 * pipeline step adds permissive CORS headers to each response. The container methods register
 * nothing, so every dependency the modules need must already be in the injected scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Nancy;
using Nancy.Bootstrapper;
using Nancy.Bootstrappers.Autofac;
using Nancy.Conventions;
using Nancy.Cookies;
using Mps.Client.Mfp.Service.Commons.Profiling;
using System.IO.Compression;

namespace Mps.Client.Mfp.WebHost.Configuration
{
    public class Bootstrapper : AutofacNancyBootstrapper
    {
        private readonly ILifetimeScope _lifetimeScope;
        private IEnumerable<ModuleRegistration> _modules;
        private IRootPathProvider _rootPathProvider;



        public Bootstrapper(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope;
        }

        /// <summary>
        /// The scan runs once and is cached. Every type in the runtime type's assembly that derives
        /// from NancyModule becomes a module, and ToArray keeps later enumerations from rescanning.
        /// </summary>
        protected override IEnumerable<ModuleRegistration> Modules => _modules ?? (_modules = Assembly.GetAssembly(GetType()).GetTypes().Where(typeof(NancyModule).IsAssignableFrom).Select(t => new ModuleRegistration(t)).ToArray());

        protected override IRootPathProvider RootPathProvider => _rootPathProvider ?? (_rootPathProvider = new CustomRootPathProvider());

        protected override IEnumerable<IApplicationStartup> GetApplicationStartupTasks()
        {

            // Setting this to false keeps Nancy's error traces enabled in error responses.
            StaticConfiguration.DisableErrorTraces = false;
            // Add CORS headers to every response
            ApplicationPipelines.AfterRequest.AddItemToEndOfPipeline(ctx =>
            {
                // Any origin may call, but only with GET or POST and these three request headers.
                ctx.Response.Headers["Access-Control-Allow-Origin"] = "*";
                ctx.Response.Headers["Access-Control-Allow-Methods"] = "GET, POST";
                ctx.Response.Headers["Access-Control-Allow-Headers"] = "Accept, Origin, Content-Type";
            });

            return base.GetApplicationStartupTasks();
        }

        protected override void ConfigureConventions(NancyConventions conventions)
        {
            // Seven days is sent as max-age=604800, and each folder serves only the listed
            // extensions.
            conventions.StaticContentsConventions.Add(
                StaticContentConventionBuilderAddOn.AddDirectoryWithCacheControlHeader("js", 7, "js", ".js", ".map"));

            conventions.StaticContentsConventions.Add(
                StaticContentConventionBuilderAddOn.AddDirectoryWithCacheControlHeader("css", 7, "css", ".css", ".map"));

            conventions.StaticContentsConventions.Add(
                StaticContentConventionBuilderAddOn.AddDirectoryWithCacheControlHeader("images", 7, "images", ".png", ".gif", ".jpg", ".svg"));

            conventions.StaticContentsConventions.Add(
                StaticContentConventionBuilderAddOn.AddDirectoryWithCacheControlHeader("assets", 7, "assets", ".xsd"));

            base.ConfigureConventions(conventions);
        }

        protected override void ConfigureApplicationContainer(ILifetimeScope container)
        {
            // Perform registration that should have an application lifetime
        }

        protected override void ConfigureRequestContainer(ILifetimeScope container, NancyContext context)
        {
            // Perform registrations that should have a request lifetime
        }

        /// <summary>
        /// Returning the host's scope makes Nancy resolve modules from it instead of building its
        /// own container.
        /// </summary>
        protected override ILifetimeScope GetApplicationContainer()
        {
            return _lifetimeScope;
        }

    
    }
}
