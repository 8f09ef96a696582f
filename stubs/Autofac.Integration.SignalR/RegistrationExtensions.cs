// Stand-in for Autofac.Integration.SignalR: registers the hubs of assemblies; SignalR owns (and disposes) each hub instance.
using System.Reflection;
using Autofac.Builder;
using Autofac.Features.Scanning;
using Microsoft.AspNet.SignalR.Hubs;

namespace Autofac.Integration.SignalR
{
    public static class RegistrationExtensions
    {
        public static IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> RegisterHubs(this ContainerBuilder builder, params Assembly[] assemblies)
        {
            return builder.RegisterAssemblyTypes(assemblies)
                .Where(t => typeof(IHub).IsAssignableFrom(t) && !t.IsAbstract)
                .ExternallyOwned();
        }
    }
}
