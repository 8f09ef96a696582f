/*
 * Registers the Ricoh deployment types with Autofac so the common deployment code can find the
 * Ricoh provider through IVendorSpecificSetupProvider. The provider, the handler and the details
 * are all instance-per-dependency, so each Func factory call creates a new object. The token
 * helper has no lifetime setting, which in Autofac also means a new instance each time it is
 * resolved.
 */
using Autofac;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Ricoh.Deployment.Implementation;
using Mps.Client.Mfp.Ricoh.Deployment.Interface;
using mps.client.mfp.deployment.common.Interface;

namespace Mps.Client.Mfp.Ricoh.Deployment
{
    public class RicohDeploymentAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Provides a VendorSpecificProvider for vendor = Ricoh when called by GetVendorSpecificHandler Class from 
            // the  mps.client.mfp.deployment.common

            builder.RegisterType<RicohDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>().InstancePerDependency();
            builder.RegisterType<RicohDeviceSetupHandler>().As<IRicohDeviceSetupHandler>()
                .InstancePerDependency();
            // The handler's Func taking a dictionary resolves through here, with the dictionary
            // passed to the constructor by type; because the constructor parses immediately, bad
            // input throws at the factory call.
            builder.RegisterType<RicohDeviceSetupDetails>().As<IRicohDeviceSetupDetails>()
                .InstancePerDependency();
            builder.RegisterType<RicohCacJwtTokenHelper>().As<IRicohCacJwtTokenHelper>();
        }
    }
}
