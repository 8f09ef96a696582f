/*
 * Connects to one Canon device's embedded web server and turns fetched pages into page objects
 * through injected factories. The device address and one browser, which every fetched page uses,
 * are held here. The Fetch methods build their URLs from DeviceHttpsAddress, so it has to be set
 * first. FetchLoginPage chooses between the default and SE50 login page by probing the home page.
 * FetchSmsPage passes this instance on, so the SMS page can later fetch a settings page and read
 * the address when a reboot step runs. Close shuts the browser that every page uses.
 */
using System;
using Mps.Client.Mfp.Canon.Deployment.Implementation;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using Mps.Client.Mfp.Canon.Deployment.EWS.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Canon.Deployment.EWS.Implementation
{
    public class CanonEWS
    {
        /// <summary>
        /// Tells the login factory which login page object to build. FetchLoginPage makes that
        /// choice.
        /// </summary>
        public enum AuthType
        {
            DefaultUserAuth,
            EvritroSE50Auth
        }

        private readonly ILogProvider _logger;
        private readonly IEWSBrowser _ewsBrowser;
        /// <summary>
        /// These factories let the caller decide how page objects are built. Every factory receives
        /// the page that was just fetched through the shared browser.
        /// </summary>
        private Func<AuthType, IEWSPage, ILoginPage> _loginPageFactory;

        private Func<IEWSPage, ISettingsPage> _settingsPageFactory;

        /// <summary>
        /// This factory also receives the CanonEWS instance itself. SMSPage needs it to run reboot
        /// steps.
        /// </summary>
        private Func<IEWSPage, CanonEWS, ISMSPage> _smsPageFactory;

        public CanonEWS(
            ILogProvider logger,
            IEWSBrowser ewsBrowser,
            Func<AuthType, IEWSPage, ILoginPage> loginPageFactory,
            Func<IEWSPage, ISettingsPage> settingsPageFactory,
            Func<IEWSPage, CanonEWS, ISMSPage> smsPageFactory
        )
        {
            _logger = logger;
            _ewsBrowser = ewsBrowser;
            _loginPageFactory = loginPageFactory;
            _settingsPageFactory = settingsPageFactory;

            _smsPageFactory = smsPageFactory;
        }

        public string DeviceHttpsAddress { get; set; }

        /// <summary>
        /// HOME_ENDPOINT is appended exactly as it is, with no separator added. The address
        /// therefore has to be in the form the endpoint expects.
        /// </summary>
        public string HomePageUrl => DeviceHttpsAddress + CanonConstant.HOME_ENDPOINT;

        public ILoginPage FetchLoginPage()
        {
            var page = _ewsBrowser.FetchPage(HomePageUrl);

            ILoginPage loginPage;

            // Only the default username field decides the case. Any other page, including one that
            // shows no login form at all, is treated as SE50 authentication.
            if (page.IsElementExistsById(DefaultLoginPage.UserNameXPath))
            {
                _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon, "[CanonEWS.FetchLoginPage]-Detected Canon User Default Authentication");
                loginPage = _loginPageFactory(AuthType.DefaultUserAuth, page);
            }
            else
            {
                _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon ,"in [CanonEWS.FetchLoginPage]-Detected SE50 Authentication");  
                loginPage = _loginPageFactory(AuthType.EvritroSE50Auth, page);
            }

            return loginPage;
        }

        public ISettingsPage FetchSettingsPage()
        {
            // The settings page is loaded from the bare device address, not from HomePageUrl.
            var page = _ewsBrowser.FetchPage(DeviceHttpsAddress);
            return _settingsPageFactory(page);
        }

        public ISMSPage FetchSmsPage()
        {
            var page = _ewsBrowser.FetchPage(HomePageUrl);
            return _smsPageFactory(page, this);
        }

        /// <summary>
        /// Returns the browser that every page fetched here uses, so closing it affects all of
        /// them.
        /// </summary>
        public IEWSBrowser GetEWSBrowser()
        {
            return _ewsBrowser;
        }

        public void Close()
        {
            _ewsBrowser.Close();
        }
    }
}
