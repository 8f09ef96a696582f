/*
 * Receives device code authorization events as an observer callback. It logs each arrival at
 * verbose level and hands the event unchanged to the injected device code authorization event
 * processor, then returns a completed task. The hand-off is a synchronous call, so the processor
 * call has returned before the task is given back.
 */
namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System.Threading.Tasks;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Evritro.IdentityModel.Events;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    /// <inheritdoc />
    public class DeviceCodeAuthorizationEventObserver : IDeviceCodeAuthorizationEventObserver
    {
        private readonly ILogProvider _logProvider;
        private readonly IDeviceCodeAuthorizationEventProcessor _deviceCodeAuthorizationEventProcessor;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceCodeAuthorizationEventObserver"/> class.
        /// </summary>
        /// <param name="logProvider">The Log Provider.</param>
        /// <param name="deviceCodeAuthorizationEventProcessor">The device code authorization event processor.</param>
        public DeviceCodeAuthorizationEventObserver(ILogProvider logProvider, IDeviceCodeAuthorizationEventProcessor deviceCodeAuthorizationEventProcessor)
        {
            this._logProvider = logProvider;
            this._deviceCodeAuthorizationEventProcessor = deviceCodeAuthorizationEventProcessor;
        }

        /// <inheritdoc />
        public Task OnDeviceCodeAuthorizationEvent(DeviceCodeAuthorizationEvent deviceCodeAuthEvent)
        {
            var methodName = "[DeviceCodeAuthorizationEventObserver.OnDeviceCodeAuthorizationEvent]";
            this._logProvider.Runtime.LogVerbose(Vendor.Mps, $"{methodName} Device Code Authorization event received");
            // The method is not async, so an exception from the processor surfaces directly to the
            // caller instead of faulting the returned task.
            this._deviceCodeAuthorizationEventProcessor.NotifyDeviceCodeAuthorizationEventReceived(deviceCodeAuthEvent);
            return Task.CompletedTask;
        }
    }
}
