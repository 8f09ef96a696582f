/*
 * Registers the accounting components with Autofac: a new JbaParser for each resolution, one
 * SppJobsService shared across the container, and a new AccountingService each time
 * JobLimitsDeviceClientPort is resolved.
 */
using Autofac;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Mps.Client.Mfp.Xerox.Utils.Interface;

namespace Mps.Client.Mfp.Xerox.Accounting
{
    public class XeroxConvAuthAutofacModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<JbaParser>().As<IJbaParser>().InstancePerDependency();
            builder.RegisterType<SppJobsService>().As<ISppJobsService>().SingleInstance();
            builder.RegisterType<Mps.Client.Mfp.Xerox.Accounting.AccountingService>()
                .As<JobLimitsDeviceClientPort>()
                .InstancePerDependency();
        }
    }
}
