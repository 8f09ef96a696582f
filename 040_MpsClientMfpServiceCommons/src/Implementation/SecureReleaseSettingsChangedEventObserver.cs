namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.Threading.Tasks;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    public class SecureReleaseSettingsChangedEventObserver : ISecureReleaseSettingsChangedEventObserver
    {
        private readonly ILogProvider _logProvider;
        private readonly ISppSettingsService _sppSettingsService;

        public SecureReleaseSettingsChangedEventObserver(ILogProvider logProvider, ISppSettingsService sppSettingsService)
        {
            this._logProvider = logProvider;
            this._sppSettingsService = sppSettingsService;
        }

        public Task OnSettingsChangedEvent(Guid customerId)
        {
            var className = nameof(SecureReleaseSettingsChangedEventObserver);
            var methodName = nameof(this.OnSettingsChangedEvent);
            this._logProvider.Runtime.LogVerbose(Vendor.Mps, $"[{className}.{methodName}] Secure release settings changed for customer: {customerId} . Notifying SPPSettingsService");
            this._sppSettingsService.NotifySettingsChanged(customerId);
            return Task.FromResult<object>(null);
        }
    }
}
