namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.Threading.Tasks;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    public class SecurePrinterChangedEventObserver : ISecurePrinterChangedEventObserver
    {
        private readonly ILogProvider _logProvider;
        private readonly ISppSettingsService _sppSettingsService;

        public SecurePrinterChangedEventObserver(ILogProvider logProvider, ISppSettingsService sppSettingsService)
        {
            this._logProvider = logProvider;
            this._sppSettingsService = sppSettingsService;
        }

        public Task OnSecurePrinterChangedEvent(Guid customerId)
        {
            var className = nameof(SecurePrinterChangedEventObserver);
            var methodName = nameof(this.OnSecurePrinterChangedEvent);
            this._logProvider.Runtime.LogVerbose(Vendor.Mps, $"[{className}.{methodName}] Secure printer changed for customer: {customerId} . Notifying SPPSettingsService");
            this._sppSettingsService.NotifySecurePrinterChanged(customerId);
            return Task.FromResult<object>(null);
        }
    }
}
