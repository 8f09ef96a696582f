/*
 * Registers the common helper implementations against their interfaces in an Autofac container, so
 * RegisterBeaconCommons must run on the ContainerBuilder before Build. ConfigurationReader and
 * StringEncoder are shared single instances; the other types use Autofac's default of a new
 * instance per resolve.
 */
using Autofac;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Extensions
{
    public static class AutofacExtensions
    {
        public static void RegisterBeaconCommons(this ContainerBuilder builder)
        {
            builder.RegisterType<ConfigurationReader>()
                .As<IConfigurationReader>()
                .SingleInstance();
            builder.RegisterType<StringEncoder>()
                .As<IStringEncoder>()
                .SingleInstance();
            builder.RegisterType<AssemblyOperations>()
                .As<IAssemblyOperations>();
            builder.RegisterType<ZipCompression>()
                .As<ICompression>();
            builder.RegisterType<EventLogOperations>()
                .As<IEventLogOperations>();
            builder.RegisterType<EnvironmentOperations>()
                .As<IEnvironmentOperations>();
            builder.RegisterType<TimeProvider>()
                .As<ITimeProvider>();
        }
    }
}
