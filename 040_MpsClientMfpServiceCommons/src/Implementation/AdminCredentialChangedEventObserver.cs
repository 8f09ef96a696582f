/*
 * Receives a customer's admin credential change as an observer callback. It writes a verbose log
 * line and passes the customer id to the SPP settings service's secure-printer notification, then
 * returns an already completed task. The work runs synchronously, so the notification has finished
 * before the caller gets the task.
 */
namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.Threading.Tasks;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    /// <summary>
    /// Admin credential change event observer.
    /// </summary>
    public class AdminCredentialChangedEventObserver : IAdminCredentialChangedEventObserver
    {
        private readonly ILogProvider _logProvider;
        private readonly ISppSettingsService _sppSettingsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdminCredentialChangedEventObserver"/> class.
        /// </summary>
        /// <param name="logProvider">Log provider.</param>
        /// <param name="sppSettingsService">SPP settings service.</param>
        public AdminCredentialChangedEventObserver(ILogProvider logProvider, ISppSettingsService sppSettingsService)
        {
            this._logProvider = logProvider;
            this._sppSettingsService = sppSettingsService;
        }

        /// <inheritdoc />
        public Task OnAdminCredentialChangedEvent(Guid customerId)
        {
            var className = nameof(AdminCredentialChangedEventObserver);
            var methodName = nameof(this.OnAdminCredentialChangedEvent);
            this._logProvider.Runtime.LogVerbose(Vendor.Mps, $"[{className}.{methodName}] Admin credential changed for customer: {customerId} . Notifying SPPSettingsService");
            // The method is not async, so an exception from this call leaves the method directly
            // instead of faulting the returned task.
            this._sppSettingsService.NotifySecurePrinterChanged(customerId);
            // Task.FromResult<object>(null) serves as a completed non-generic Task, so awaiting
            // callers continue at once.
            return Task.FromResult<object>(null);
        }
    }
}
