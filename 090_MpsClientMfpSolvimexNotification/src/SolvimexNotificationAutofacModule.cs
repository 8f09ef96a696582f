/*
 * Registers the notification services with Autofac: the event receiver and its helpers, factories
 * for the WCF service host and its address, and the job data types the event factory builds. The
 * registrations that take parameters read them by type, which lets the Func delegates injected
 * into EventReceiverHostInitializer pass in a Type, a Uri or a string.
 */
using Autofac;
using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Mps.Client.Mfp.Solvimex.JobTracking.Interfaces;
using Mps.Client.Mfp.Solvimex.JobTracking.Controllers;
using Mps.Client.Mfp.Solvimex.Notification.Implementation;
using Mps.Client.Mfp.Solvimex.Notification.Interface;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Solvimex.Sdk.EventService;

namespace Mps.Client.Mfp.Solvimex.Notification
{
    /// <summary>
    /// Defines Services to be available in Solvimex events environment.
    /// </summary>
    /// <seealso cref="Module" />
    public class SolvimexNotificationAutofacModule : Module
    {
        /// <summary>
        /// Registers the services of the notification module.
        /// </summary>
        /// <param name="builder">
        /// The builder where dependencies
        /// will be registered.
        /// </param>
        protected override void Load(ContainerBuilder builder)
        {
            // Exposed both as the callback contract and as itself, with a new instance for each
            // resolution.
            builder.RegisterType<EventReceiver>()
                .As<EventServicePortTypeCallback>()
                .AsSelf()
                .InstancePerDependency();

            // EventReceiver receives this instance through its constructor and throws it when the
            // assetId query parameter is missing.
            builder.RegisterType<ArgumentNullException>()
                .As<ArgumentNullException>();

            builder.RegisterType<UserEventHandler>()
                .As<IUserEventHandler>()
                .InstancePerDependency();

            // A Func<Type, Uri, ServiceHost> passes its arguments as typed parameters, so the host
            // is built for the given service type and base address.
            builder.Register((ctx, param) => new
                ServiceHost(param.TypedAs<Type>(), param.TypedAs<Uri>()))
                .As<ServiceHost>()
                .InstancePerDependency();

            // Lets a Func<string, Uri> turn the event service address into a Uri.
            builder.Register((ctx, param) => new Uri(param.TypedAs<string>()))
                .As<Uri>()
                .InstancePerDependency();

            builder.RegisterType<List<PageEvent>>();
            // These job data, event and page types keep Autofac's default per-dependency lifetime,
            // so each call of the matching Func held by SolvimexJobEventFactory yields a fresh
            // object.
            builder.RegisterType<JobData>();
            builder.RegisterType<JobInnerData>();
            builder.RegisterType<SolvimexJobEvent>();
            builder.RegisterType<PageEvent>();
            builder.RegisterType<JobDataScanningInfo>();
            builder.RegisterType<JobDataPrintingInfo>();

            // Conversion helper and tracking controller are registered for
            // SolvimexJobAccountingHelper, which hands finished job events to the controller.
            builder.RegisterType<BeaconConversionHelper>().
            As<IBeaconConversionHelper>();

            builder.RegisterType<SolvimexTrackingController>().
               As<ISolvimexTrackingController>();

            builder.RegisterType<SolvimexJobAccountingHelper>().
               As<ISolvimexJobAccountingHelper>();

            builder.RegisterType<SolvimexJobEventFactory>().
              As<ISolvimexJobEventFactory>();
        }
    }
}
