/*
 * Registers the Xerox deployment classes with an Autofac container, so resolving each listed
 * interface yields the matching implementation. Every registration is InstancePerDependency, so
 * each resolution creates a new object and none is shared.
 */
namespace Mps.Client.Mfp.Xerox.Deployment
{
    using Autofac;
    using mps.client.mfp.deployment.common.Interface;
    using Mps.Client.Mfp.Xerox.Deployment.Implementation;
    using Mps.Client.Mfp.Xerox.Deployment.Interface;

    public class XeroxDeploymentAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // The Xerox provider is exposed through the shared vendor-specific setup interface
            // from the common deployment namespace.
            builder.RegisterType<XeroxDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>().InstancePerDependency();
            builder.RegisterType<XeroxDeviceSetupHandler>().As<IXeroxDeviceSetupHandler>().InstancePerDependency();
            builder.RegisterType<XeroxDeviceSetupDetails>().As<IXeroxDeviceSetupDetails>().InstancePerDependency();
            builder.RegisterType<Device>().As<IDevice>().InstancePerDependency();
            builder.RegisterType<XeroxCredentialManagement>().As<IXeroxCredentialManagement>().InstancePerDependency();
        }
    }
}
