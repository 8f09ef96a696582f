// Stand-in for Microsoft.AspNet.SignalR: the dependency resolver that holds the hub host's services, the global host and the hub configuration.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNet.SignalR.Infrastructure;

namespace Microsoft.AspNet.SignalR
{
    public interface IDependencyResolver : IDisposable
    {
        object GetService(Type serviceType);

        IEnumerable<object> GetServices(Type serviceType);

        void Register(Type serviceType, Func<object> activator);
    }

    public class DefaultDependencyResolver : IDependencyResolver
    {
        private readonly ConcurrentDictionary<Type, Lazy<object>> _services = new ConcurrentDictionary<Type, Lazy<object>>();

        public DefaultDependencyResolver()
        {
            var configuration = new Lazy<object>(() => new DefaultConfigurationManager());
            _services[typeof(IConfigurationManager)] = configuration;
            _services[typeof(IConnectionManager)] = new Lazy<object>(() => new ConnectionManager((IConfigurationManager)configuration.Value));
        }

        public virtual object GetService(Type serviceType)
        {
            return _services.TryGetValue(serviceType, out var service) ? service.Value : null;
        }

        public virtual IEnumerable<object> GetServices(Type serviceType)
        {
            var service = GetService(serviceType);
            return service == null ? Enumerable.Empty<object>() : new[] { service };
        }

        public void Register(Type serviceType, Func<object> activator)
        {
            _services[serviceType] = new Lazy<object>(activator);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _services.TryGetValue(typeof(IConnectionManager), out var manager) && manager.IsValueCreated)
            {
                (manager.Value as IDisposable)?.Dispose();
            }
        }
    }

    public static class DependencyResolverExtensions
    {
        public static T Resolve<T>(this IDependencyResolver resolver)
        {
            return (T)resolver.GetService(typeof(T));
        }
    }

    public interface IConfigurationManager
    {
        TimeSpan ConnectionTimeout { get; set; }

        TimeSpan DisconnectTimeout { get; set; }
    }

    internal class DefaultConfigurationManager : IConfigurationManager
    {
        public TimeSpan ConnectionTimeout { get; set; } = TimeSpan.FromSeconds(110);

        public TimeSpan DisconnectTimeout { get; set; } = TimeSpan.FromSeconds(30);
    }

    public class HubConfiguration
    {
        public IDependencyResolver Resolver { get; set; } = GlobalHost.DependencyResolver;
    }

    public static class GlobalHost
    {
        private static IDependencyResolver _resolver = new DefaultDependencyResolver();

        public static IDependencyResolver DependencyResolver
        {
            get => _resolver;
            set => _resolver = value ?? throw new ArgumentNullException(nameof(value));
        }

        public static IConnectionManager ConnectionManager => DependencyResolver.Resolve<IConnectionManager>();

        public static IConfigurationManager Configuration => DependencyResolver.Resolve<IConfigurationManager>();
    }
}
