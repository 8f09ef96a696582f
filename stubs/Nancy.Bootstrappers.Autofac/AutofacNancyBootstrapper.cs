// Stand-in for Nancy.Bootstrappers.Autofac: each request gets a child lifetime scope of the application scope, in which the modules are resolved.
using System;
using System.Collections.Generic;
using Autofac;
using Nancy.Bootstrapper;

namespace Nancy.Bootstrappers.Autofac
{
    public abstract class AutofacNancyBootstrapper : NancyBootstrapperWithRequestContainerBase<ILifetimeScope>
    {
        protected override ILifetimeScope GetApplicationContainer()
        {
            return new ContainerBuilder().Build();
        }

        protected override ILifetimeScope CreateRequestContainer(NancyContext context, IEnumerable<Type> moduleTypes)
        {
            IRootPathProvider rootPathProvider = RootPathProvider;
            return ApplicationContainer.BeginLifetimeScope(builder =>
            {
                builder.RegisterInstance(context);
                builder.RegisterInstance(rootPathProvider).As<IRootPathProvider>().PreserveExistingDefaults();
                foreach (var moduleType in moduleTypes)
                {
                    builder.RegisterType(moduleType).AsSelf().InstancePerLifetimeScope();
                }
            });
        }

        protected override INancyModule GetModule(ILifetimeScope container, Type moduleType)
        {
            return (INancyModule)container.Resolve(moduleType);
        }
    }
}
