using Autofac;
using Mps.Client.Mfp.Canon.Deployment.Implementation;
using mps.client.mfp.deployment.common.Interface;

namespace Mps.Client.Mfp.Canon.Deployment
{
    /// <summary>
    /// Registers the Canon setup provider and the deployment its handler runs for each request.
    /// </summary>
    public class CanonDeploymentAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<CanonDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>().InstancePerDependency();
            builder.RegisterType<CanonDeviceSetupHandler>().AsSelf().InstancePerDependency();
            builder.RegisterType<CanonDeployment>().AsSelf().InstancePerDependency();
        }
    }
}
