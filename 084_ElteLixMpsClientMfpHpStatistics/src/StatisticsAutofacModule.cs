/*
 * Registers the statistics components with Autofac. The job processor and the two services it uses
 * are single instances, so every request shares one JobProcessor and its notification queue.
 * StatisticsAgentService is built by an explicit lambda on each resolution, which resolves its six
 * dependencies from the container. It is exposed only as the OXPd statistics agent interface.
 */
using Autofac;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Commons;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using Evritro.Mps.Client.Mfp.Common;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics
{
    public class StatisticsAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<JobProcessor>()
                .As<IJobProcessor>()
                .SingleInstance();

            builder.RegisterType<SppAuthenticationService>()
                .As<ISppAuthenticationService>()
                .SingleInstance();

            builder.RegisterType<SppJobsService>()
                .As<ISppJobsService>()
                .SingleInstance();

            // InstancePerDependency creates a new service object on each resolve, but all of them
            // receive the same JobProcessor. Because the lambda passes constructor arguments
            // explicitly, a new constructor parameter also requires editing this lambda.
            builder
                .Register(
                    c => new StatisticsAgentService(
                        c.Resolve<ILogProvider>(),
                        c.Resolve<System.Func<string, ILoggerConfig>>(),
                        c.Resolve<IStatisticsEnvironment>(),
                        c.Resolve<IJobProcessor>(),
                        c.Resolve<IServerContextIdSerializer>(),
                        c.Resolve<ICustomerContextHelper>()
                    ))
                .As<OXPd.Service.StatisticsAgent.IStatisticsAgentService>()
                .InstancePerDependency();
        }
    }
}
