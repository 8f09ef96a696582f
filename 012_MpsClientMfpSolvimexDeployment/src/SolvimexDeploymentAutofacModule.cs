/*
 * Registers the Solvimex deployment types with Autofac and defines two factories. One turns a
 * message into a SolvimexDeploymentException. The other turns a raw setup dictionary into a fully
 * wired provisioner. The setup handler receives the provisioner factory by injection, and each
 * call to that factory maps the dictionary into setup details and resolves fresh services.
 */
using Autofac;
using Mps.Client.Mfp.Solvimex.Deployment.Implementation;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Solvimex.Common.Implementation;
using Mps.Client.Mfp.Solvimex.Common.Interfaces;
using System;
using System.Collections.Generic;
using Solvimex.Sdk.Implementation;
using Solvimex.Sdk.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Deployment
{
    public class SolvimexDeploymentAutofacModule : Module
    {

        protected override void Load(ContainerBuilder builder)
        {
            ////register main VendorSpecificSetup Provider and main SetupHandler
            builder.RegisterType<SolvimexDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>().InstancePerDependency();
            // Per-dependency lifetime: every handler request builds a new handler along with its
            // own dependencies.
            builder.RegisterType<SolvimexDeviceSetupHandler>().As<ISolvimexDeviceSetupHandler>().InstancePerDependency();
            ////register vendor specific implementation of the above and shared IDeviceSetupHandler
            builder.RegisterType<SolvimexEnvironment>().As<ISolvimexEnvironment>().AsSelf();
            // Components registered without a lifetime use Autofac's default of one instance per
            // dependency.
            builder.RegisterType<SolvimexSdkService>().As<ISolvimexSdkService>().AsSelf();
            builder.RegisterType<SolvimexCertificateManagementService>().As<ISolvimexCertificateManagementService>().AsSelf();
            builder.RegisterType<SolvimexSubscriptionService>().As<ISolvimexSubscriptionService>().AsSelf();
            builder.RegisterType<SolvimexRegistrationService>().AsSelf();
            // Registering these result types lets Autofac supply Func<T> factories for them, such
            // as those taken by the handler and the provisioner.
            builder.RegisterType<GenericResult>().AsSelf();
            builder.RegisterType<CheckInstallResult>().AsSelf();
            builder.RegisterType<InstallResult>().AsSelf();
            builder.RegisterType<UninstallResult>().AsSelf();

            //ISolvimexCredentialManagement
            builder.RegisterType<SolvimexCredentialManagement>().As<ISolvimexCredentialManagement>();

            // Lets services raise SolvimexDeploymentException through an injected factory instead
            // of constructing it themselves.
            builder.Register(ctx => new Func<string, SolvimexDeploymentException>(message =>
            {
                // Each call creates a new exception, and callers throw it themselves.
                return new SolvimexDeploymentException(message);
            }));

            ////register factories to satisfy IDeviceSetupHandler DI requirements
            ////NOTE - the provisioner factory is defined here so that it can send required Device Details into the factory.
            builder.Register(ctx =>
            {
                // The ctx passed in is valid only during this registration's resolve. A long-lived
                // IComponentContext is therefore resolved from it for use inside the returned
                // closure.
                var c = ctx.Resolve<IComponentContext>();
                return new Func<IDictionary<string, string>, ISolvimexProvisioner>((deviceDetails) =>
                {
                    var logger = c.Resolve<ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider>();
                    // Parses the dictionary at once, so a mapping failure is thrown out of the
                    // factory call.
                    var setupDetails = new SolvimexDeviceSetupDetails(deviceDetails, logger);
                    var solvimexRegistrationService = c.Resolve<SolvimexRegistrationService>();
                    var solvimexCertificateManagementService = c.Resolve<ISolvimexCertificateManagementService>();
                    var solvimexSubscriptionService = c.Resolve<ISolvimexSubscriptionService>();
                    // Resolved as the concrete type, which is why SolvimexEnvironment and
                    // SolvimexRegistrationService are also registered AsSelf.
                    var solvimexEnvironment = c.Resolve<SolvimexEnvironment>();
                    var solvimexSdkService = c.Resolve<ISolvimexSdkService>();
                    // Uses Autofac's implicit Func<T> support, backed by the GenericResult
                    // registration.
                    var installResultFactory = c.Resolve<Func<GenericResult>>();
                    var solvimexDeploymentExceptionFactory = c.Resolve<Func<string, SolvimexDeploymentException>>();
                    // Everything is resolved anew on each factory call, so provisioners share no
                    // service instances unless a registration sets a shared lifetime.
                    return new SolvimexProvisioner(logger, setupDetails, installResultFactory, solvimexRegistrationService, solvimexCertificateManagementService, solvimexSubscriptionService, solvimexEnvironment, solvimexSdkService, solvimexDeploymentExceptionFactory);

                });
            }).As<Func<IDictionary<string, string>, ISolvimexProvisioner>>();
        }
    }
}
