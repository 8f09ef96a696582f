namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.Threading.Tasks;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    public class ThemeChangedEventObserver : IThemeChangedEventObserver
    {
        private readonly ILogProvider _logProvider;
        private readonly ISppSettingsService _sppSettingsService;

        public ThemeChangedEventObserver(ILogProvider logProvider, ISppSettingsService sppSettingsService)
        {
            this._logProvider = logProvider;
            this._sppSettingsService = sppSettingsService;
        }

        public Task OnThemeChangedEvent(Guid customerId)
        {
            var className = nameof(ThemeChangedEventObserver);
            var methodName = nameof(this.OnThemeChangedEvent);
            this._logProvider.Runtime.LogVerbose(Vendor.Mps, $"[{className}.{methodName}] Theme changed for customer: {customerId} . Notifying SPPSettingsService");
            this._sppSettingsService.NotifyThemeChanged(customerId);
            return Task.FromResult<object>(null);
        }
    }
}
