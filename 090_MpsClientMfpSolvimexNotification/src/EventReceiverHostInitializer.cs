using Autofac;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using System;
using System.ServiceModel;
using Solvimex.Sdk.EventService;

namespace Mps.Client.Mfp.Solvimex.Notification
{
    /// <summary>
    /// Used to start a web server that will be a host to an endpoint
    /// receiving device event notifications.
    /// </summary>
    /// <seealso cref="ServiceHostInitializerBase{TService, TContract}" />
    public class EventReceiverHostInitializer :
        ServiceHostInitializerBase<
            EventReceiver,
            EventServicePortTypeCallback>
    {
        private const string EventReceiverName = "EventReceiver";

        private readonly string _serviceAddress;
        /// <summary>
        /// Both delegates are supplied by Autofac and map onto the parameterised ServiceHost and
        /// Uri registrations in the notification module, which take these arguments as typed
        /// parameters.
        /// </summary>
        private readonly Func<Type, Uri, ServiceHost> _serviceHost;
        private readonly Func<string, Uri> _uri;

        /// <summary>
        /// Initializes a new instance
        /// of the <see cref="EventReceiverHostInitializer" />
        /// </summary>
        /// <param name="lifetimeScope">The lifetime scope.</param>
        /// <param name="environmentService">
        ///     The environment service. <see cref="ISolvimexEnvironment"/>
        /// </param>
        /// <param name="globalErrorHandlerBehavior">Global error handler</param>
        /// <param name="serviceHost">
        ///     The Service Host. <see cref="ServiceHost"/>.
        /// </param>
        /// <param name="uri">The Uri. <see cref="Uri"/>.</param>
        public EventReceiverHostInitializer(
            ILifetimeScope lifetimeScope,
            ISolvimexEnvironment environmentService,
            IGlobalErrorHandlerBehavior globalErrorHandlerBehavior,
            Func<Type, Uri, ServiceHost> serviceHost,
            Func<string, Uri> uri)
            : base(lifetimeScope, globalErrorHandlerBehavior)
        {
            _serviceAddress = environmentService.EventServiceAddress + EventReceiverName;
            _serviceHost = serviceHost;
            _uri = uri;
        }

        /// <summary>
        /// Creates service host to enable endpoints.
        /// </summary>
        /// <returns>A new instance
        ///     of type <see cref="ServiceHost"/></returns>
        protected override ServiceHost CreateServiceHost()
        {
            // The Uri constructor throws UriFormatException if the combined address is malformed,
            // so a bad EventServiceAddress surfaces when the host is created.
            return _serviceHost(
                typeof(EventReceiver),
                _uri(_serviceAddress));
        }

        /// <summary>
        /// Logs server being hosted for trace verbosity level.
        /// </summary>
        protected override void TraceOpen()
        {
            // Written to the console rather than to the log provider.
            Console.WriteLine($"Service is started at: {_serviceAddress}");
        }

        /// <summary>
        /// Logs server being closed for trace verbosity level.
        /// </summary>
        protected override void TraceClose()
        {
            Console.WriteLine($"Service at: {_serviceAddress} is now closed.");
        }
    }
}
