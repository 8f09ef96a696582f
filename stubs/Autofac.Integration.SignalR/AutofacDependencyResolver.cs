// Stand-in for Autofac.Integration.SignalR: a SignalR dependency resolver that resolves hubs and services from an Autofac lifetime scope, falling back to SignalR's own services.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNet.SignalR;

namespace Autofac.Integration.SignalR
{
    public class AutofacDependencyResolver : DefaultDependencyResolver
    {
        private readonly ILifetimeScope _lifetimeScope;

        public AutofacDependencyResolver(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope ?? throw new ArgumentNullException(nameof(lifetimeScope));
        }

        public override object GetService(Type serviceType)
        {
            return _lifetimeScope.ResolveOptional(serviceType) ?? base.GetService(serviceType);
        }

        public override IEnumerable<object> GetServices(Type serviceType)
        {
            var enumerableType = typeof(IEnumerable<>).MakeGenericType(serviceType);
            var instances = ((IEnumerable<object>)_lifetimeScope.Resolve(enumerableType)).ToList();
            return instances.Count > 0 ? instances : base.GetServices(serviceType);
        }
    }
}
