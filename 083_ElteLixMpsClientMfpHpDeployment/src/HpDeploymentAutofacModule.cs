/*
 * Registers the HP setup provider, setup handler, settings validator, setup details and OXPD
 * service registrant with Autofac, binding each implementation to the interface that other
 * components resolve.
 */
using Autofac;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
using mps.client.mfp.deployment.common.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment
{
    public class HpDeploymentAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // The provider is set to a new instance per resolution; the lines below use Autofac's
            // default lifetime, which is also per dependency.
            builder.RegisterType<HpDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>().InstancePerDependency();
            builder.RegisterType<HpDeviceSetupHandler>().As<IHpDeviceSetupHandler>();
            builder.RegisterType<HpSettingsValidator>().As<IHpSettingsValidator>();
            builder.RegisterType<HpDeviceSetupDetails>().As<IHpDeviceSetupDetails>();
            builder.RegisterType<OxpdServiceRegistrant>().As<IOxpdServiceRegistrant>();
        }
    }
}
