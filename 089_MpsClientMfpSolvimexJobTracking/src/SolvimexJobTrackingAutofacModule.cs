/*
 * Registers the job-tracking types with Autofac. The job and page classes are registered so
 * Autofac can supply the Func<T> factories that BeaconConversionHelper takes in its constructor.
 * With no lifetime given, each call of such a factory builds a new instance.
 */
using Autofac;
using Mps.Client.Mfp.Solvimex.JobTracking.Controllers;
using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Mps.Client.Mfp.Solvimex.JobTracking.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System.Collections.Generic;

namespace Mps.Client.Mfp.Solvimex.JobTracking
{
    public class SolvimexJobTrackingAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<SolvimexScanJob>();
            builder.RegisterType<SolvimexCopyJob>();
            builder.RegisterType<SolvimexFaxSendJob>();
            builder.RegisterType<SolvimexPage>();
            builder.RegisterType<List<PageEvent>>();
            builder.RegisterType<SolvimexJobEvent>();
            builder.RegisterType<ScanTransaction>();
            builder.RegisterType<CopyTransaction>();
            builder.RegisterType<FaxTransaction>();
            // InstancePerDependency is Autofac's default, so each resolution gets a new
            // controller.
            builder.RegisterType<SolvimexTrackingController>().As<ISolvimexTrackingController>().InstancePerDependency();
            // Each resolution builds a new helper. It keeps no per-job state in instance fields,
            // only the logger and the factories.
            builder.RegisterType<BeaconConversionHelper>().As<IBeaconConversionHelper>();
        }
    }
}
