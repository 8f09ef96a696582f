using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.EWS.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.Implementation;

namespace Mps.Client.Mfp.Lexmark.Deployment.EWS.Implementation
{
    /// <summary>
    /// The device's embedded web admin site at https://{DeviceAddress}; its pages share one browser.
    /// </summary>
    public class LexmarkEWS
    {
        private readonly ILogProvider _logger;
        private readonly IEWSBrowser _ewsBrowser;

        public LexmarkEWS(ILogProvider logger, IEWSBrowser ewsBrowser, ILexmarkDeviceSetupDetails deviceDetails)
        {
            _logger = logger;
            _ewsBrowser = ewsBrowser;
            DeviceHttpsAddress = LexmarkConstant.HTTPS + deviceDetails.DeviceAddress;
        }

        public string DeviceHttpsAddress { get; }

        public ILoginPage FetchLoginPage()
        {
            return new DefaultLoginPage(_logger, _ewsBrowser.FetchPage(DeviceHttpsAddress));
        }

        public IApplicationsPage FetchApplicationsPage()
        {
            return new ApplicationsPage(_logger, _ewsBrowser.FetchPage(DeviceHttpsAddress + LexmarkConstant.APP_INSTALL_ENDPOINT));
        }

        public IEWSPage FetchBundlesPage()
        {
            return _ewsBrowser.FetchPage(DeviceHttpsAddress + LexmarkConstant.PRINTER_BUNDLE_INFO_URL);
        }
    }
}
