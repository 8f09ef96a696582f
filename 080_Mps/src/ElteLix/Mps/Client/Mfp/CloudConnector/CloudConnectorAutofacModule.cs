/*
 * Registers the cloud connector parts in an Autofac container: a JSON-RPC logging adapter, a
 * message dispatcher that serves as ISecurePrinterSoftwareProvisioning, the connector, a factory
 * delegate for it, and a settings-change watcher host. Every registration except the factory is
 * SingleInstance, so all resolves share one object.
 */
using System;
using Autofac;
using ElteLix.Mps.Client.Mfp.CloudConnector.Implementation;
using Mps.Client.Mfp.CloudConnector.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace ElteLix.Mps.Client.Mfp.CloudConnector
{
    public class CloudConnectorAutofacModule:Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<JsonRpcLoggingAdapter>().As<Interfaces.IJsonRpcLoggingAdapter>().SingleInstance();
            builder.RegisterType<MessageDispatcher>().As<ISecurePrinterSoftwareProvisioning>().SingleInstance();
            builder.RegisterType<Implementation.CloudConnector>().As<ICloudConnector>().SingleInstance();            
            // The delegate resolves ICloudConnector only when it is called, which lets
            // CloudConnectorService skip building the connector.
            builder.Register(c => new Func<ICloudConnector>(() => c.Resolve<ICloudConnector>()));
            // Built by hand, so IClientIdentity and ISecureReleaseSettingsChangedEventObserver
            // must be resolvable when the host is first resolved.
            builder.Register<ISecureSettingsChangeWatcherServiceHost>(c => new global::Mps.Client.Mfp.CloudConnector.Implementation.SecureSettingsChangeWatcherServiceHost(c.Resolve<IClientIdentity>(), c.Resolve<ISecureReleaseSettingsChangedEventObserver>())).SingleInstance();
        }
    }
}
