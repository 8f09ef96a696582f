/*
 * Load wires the Xerox web API into Autofac. It registers the controllers, a single startup, a
 * single self-hosted app and a scanned-file watcher. The app receives only a factory for the
 * watcher, so the watch folder and watcher are created when the app calls that factory. The app
 * does so only when the site is not cloud based.
 */
namespace Mps.Client.Mfp.Xerox.Auth.WebApi
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Reflection;
    using Autofac;
    using Implementation;
    using Interfaces;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Middleware;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
    using Mps.Client.Mfp.Service.Commons.WebDav.Interfaces;
    using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
    using Mps.Client.Mfp.Xerox.Utils.Interface;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using System.Runtime.Caching;
    using System;
    using System.IO;
    using Autofac.Integration.WebApi;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    /// <summary>
    /// Represents Xerox Auth events module.
    /// </summary>
    public class XeroxAuthWebApiAutoFacModule : Autofac.Module
    {
        /// <summary>
        /// Adds the xerox web api specific client environment.
        /// </summary>
        /// <param name="builder">Uses Autofac Contructor injection.</param>
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterApiControllers(Assembly.GetAssembly(typeof(XeroxAuthWebApiApp)));

            // Register Environment
            builder.RegisterType<XeroxWebEnvironment>().As<IXeroxWebEnvironment>().AsSelf();

            // Register Startup
            builder.Register<XeroxAuthWebApiStartup>(ctx =>
            {
                List<DelegatingHandler> handlers = new List<DelegatingHandler>();
                // The handler list stays empty unless throttling is enabled, so the startup may
                // run with no delegating handlers.
                if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled)
                {
                    // The resolved throttling service must be a DelegatingHandler, or this cast
                    // throws while the startup is being built.
                    handlers.Add((DelegatingHandler)ctx.Resolve<IWebApiThrottlingHandler>());
                }

                // Registered as a single instance, so the app and any other consumer of
                // IOwinWebAppStartup share one startup and its configuration.
                return new XeroxAuthWebApiStartup(handlers);
            }).AsSelf().As<IOwinWebAppStartup>().SingleInstance();

            // Register Web Server (IoC container Property Injection for environmentService field)
            builder.Register(ctx => new XeroxAuthWebApiApp(
                ctx.Resolve<XeroxWebEnvironment>(),
                ctx.Resolve<ISecurePullPrintEnvironment>(),
                ctx.Resolve<XeroxAuthWebApiStartup>(),
                ctx.Resolve<Func<IScannedFileWatcher>>()))
                .As<ISelfHostedWebApp>().SingleInstance();

            builder.RegisterType<AuthorizationHeaderParser>().As<IAuthorizationHeaderParser>();
            builder.RegisterType<Accounting.Implementation.JobAccounting>().As<Accounting.Interfaces.IJobAccounting>();
            builder.RegisterType<CompressionSettings>(); // Register for OwinCompression constructor injection

            // Register OwinCompression
            builder.RegisterType<OwinCompression>();

            // This registration has no SingleInstance, so each resolve, and each call of the
            // injected factory, builds a new watcher and a new FileSystemWatcher.
            builder.Register<IScannedFileWatcher>(c =>
            {
                IWebDavEnvironment webDavEnvironment = c.Resolve<IWebDavEnvironment>();
                ILogProvider logger = c.Resolve<ILogProvider>();
                IXeroxEnvironment environment = c.Resolve<IXeroxEnvironment>();
                IScannedFileHelper scannedFileHelper = c.Resolve<IScannedFileHelper>();
                ITemporaryFileStorageEnvironment tempFileEnvironment = c.Resolve<ITemporaryFileStorageEnvironment>();
                // MemoryCache.Default is shared by the whole process, while the policy is new for
                // each watcher, which sets its removal callback on it.
                var memoryCache = MemoryCache.Default;
                var cacheItemPolicy = new CacheItemPolicy();

                // The folder is created first because the FileSystemWatcher constructor throws
                // when the directory does not exist.
                string directoryPath = Path.Combine(webDavEnvironment.WebDavPath, "ScannedFiles");
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }

                // The watcher is created for the ScannedFiles folder under the WebDav path, so
                // scans must be written below that folder to be picked up.
                FileSystemWatcher fileSystemWatcher = new FileSystemWatcher(directoryPath);
                return new ScannedFileWatcher(logger, webDavEnvironment, environment, fileSystemWatcher, scannedFileHelper, memoryCache, cacheItemPolicy, tempFileEnvironment);
            });

            builder.RegisterType<PageCountHelper>().As<IPageCountHelper>();
        }
    }
}
