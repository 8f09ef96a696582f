/*
 * Receives a customer's device profile change as an observer callback. It logs the change with the
 * customer id at verbose level and forwards that id to the SPP settings service's device-profile
 * notification, then returns an already completed task.
 */
namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.Threading.Tasks;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    /// <summary>
    /// Device profile changed event observer.
    /// </summary>
    public class DeviceProfileChangedEventObserver : IDeviceProfileChangedEventObserver
    {
        private readonly ILogProvider _logProvider;
        private readonly ISppSettingsService _sppSettingsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceProfileChangedEventObserver"/> class.
        /// </summary>
        /// <param name="logProvider">Log provider.</param>
        /// <param name="sppSettingsService">SPP settings service.</param>
        public DeviceProfileChangedEventObserver(ILogProvider logProvider, ISppSettingsService sppSettingsService)
        {
            this._logProvider = logProvider;
            this._sppSettingsService = sppSettingsService;
        }

        /// <inheritdoc />
        public Task OnDeviceProfileChangedEvent(Guid customerId)
        {
            var className = nameof(DeviceProfileChangedEventObserver);
            var methodName = nameof(this.OnDeviceProfileChangedEvent);
            this._logProvider.Runtime.LogVerbose(Vendor.Mps, $"[{className}.{methodName}] Device profile changed for customer: {customerId} . Notifying SPPSettingsService");
            // This is called synchronously. An exception here leaves the method directly rather
            // than faulting the returned task, and the notification has returned before the task
            // is handed back.
            this._sppSettingsService.NotifyDeviceProfileChanged(customerId);
            // Task.FromResult<object>(null) serves as a completed non-generic Task.
            return Task.FromResult<object>(null);
        }
    }
}
