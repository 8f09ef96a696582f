// Stand-in for Autofac.Integration.WebApi: Web API dependency resolver over an Autofac scope; each request scope is a lifetime scope tagged as a request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Dependencies;
using Autofac.Core.Lifetime;

namespace Autofac.Integration.WebApi
{
    public class AutofacWebApiDependencyResolver : IDependencyResolver
    {
        private readonly ILifetimeScope _container;
        private readonly IDependencyScope _rootScope;

        public AutofacWebApiDependencyResolver(ILifetimeScope container)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
            _rootScope = new AutofacWebApiDependencyScope(container);
        }

        public ILifetimeScope Container => _container;

        public object GetService(Type serviceType) => _rootScope.GetService(serviceType);

        public IEnumerable<object> GetServices(Type serviceType) => _rootScope.GetServices(serviceType);

        public IDependencyScope BeginScope()
        {
            return new AutofacWebApiDependencyScope(_container.BeginLifetimeScope(MatchingScopeLifetimeTags.RequestLifetimeScopeTag), ownsScope: true);
        }

        public void Dispose()
        {
        }
    }

    public class AutofacWebApiDependencyScope : IDependencyScope
    {
        private readonly bool _ownsScope;

        public AutofacWebApiDependencyScope(ILifetimeScope lifetimeScope) : this(lifetimeScope, false)
        {
        }

        internal AutofacWebApiDependencyScope(ILifetimeScope lifetimeScope, bool ownsScope)
        {
            LifetimeScope = lifetimeScope ?? throw new ArgumentNullException(nameof(lifetimeScope));
            _ownsScope = ownsScope;
        }

        public ILifetimeScope LifetimeScope { get; }

        public object GetService(Type serviceType) => LifetimeScope.ResolveOptional(serviceType);

        public IEnumerable<object> GetServices(Type serviceType)
        {
            if (!LifetimeScope.IsRegistered(serviceType))
            {
                return Enumerable.Empty<object>();
            }
            var enumerableType = typeof(IEnumerable<>).MakeGenericType(serviceType);
            return (IEnumerable<object>)LifetimeScope.Resolve(enumerableType);
        }

        public void Dispose()
        {
            if (_ownsScope)
            {
                LifetimeScope.Dispose();
            }
        }
    }
}
