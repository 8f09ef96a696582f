/*
 * Reboots the device through its web pages. It opens the settings tab, clicks the restart button,
 * and takes the Token value from the Security Settings link on the resulting page. It then
 * requests the reboot CGI with that token and polls the home page until a login form appears or
 * the attempts run out. Reboot blocks the calling thread for the whole wait.
 */
using System;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using System.Threading;
using Mps.Client.Mfp.Canon.Deployment.EWS.Interface;
using Mps.Client.Mfp.Canon.Deployment.Implementation;
using System.Web;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Canon.Deployment.EWS.Implementation
{
    public class SettingsPage : ISettingsPage
    {
        private const string SettingsPath = "//*[@id=\"navStandard\"]/ul/li[2]/a";
        private const string RestartButtonXpath = "//*[@id=\"rebootModule\"]/input[1]";
        private const string SecuritySettings = "Security Settings";
        /// <summary>
        /// Port, path and query are appended directly after deviceAddress, followed by the token.
        /// </summary>
        private const string RebootEndpoint = ":8443/rps/caboot.cgi?Flag=Exec_Reboot&Token=";
        private const string TokenTag = "Token";
        private ILogProvider _logger;
        private IEWSPage _currentPage;

        public SettingsPage(ILogProvider logger, IEWSPage page)
        {
            _logger = logger;
            _currentPage = page;
        }

        public void Reboot(string deviceAddress)
        {
            _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon ,"[SettingsPage.Reboot] Initiating Reboot");
            // Each click returns the next page, so both clicks are chained from the current
            // settings page.
            var rebootPage = _currentPage.ClickAnchor(SettingsPath).ClickInputButton(RestartButtonXpath);

            var securitySettingsHref = rebootPage.GetAnchorHrefByText(SecuritySettings);

            // The whole href is parsed, so the text before '?' becomes part of the first key.
            // Token is found when an '&' precedes it: for example, x.cgi?a=1&Token=abc yields abc.
            // If no Token key is found, the value is null and the endpoint ends with Token=.
            var rebootToken = ExtractTokenfromHref(securitySettingsHref);

            var rebootEndpoint = deviceAddress + RebootEndpoint + rebootToken;

            rebootPage.NavigateToPage(rebootEndpoint);
            WaitForDeviceRestart(deviceAddress);
        }

        public bool WaitForDeviceRestart(string deviceAddress)
        {
            int i;
            // A fixed 30 seconds pass before the first poll, so the first poll is not answered by
            // the device before it has restarted.
            Thread.Sleep(30000);
            // Attempts are MAX_TIMEOUT / INTERVAL; every attempt that does not find a login page
            // waits INTERVAL before the next one.
            for (i = 0; i < (CanonConstant.MAX_TIMEOUT / CanonConstant.INTERVAL); i++)
            {
                try
                {
                    IEWSPage page;
                    // While the device is down, navigation errors are caught below, logged, and
                    // followed by the same INTERVAL wait.
                    page = _currentPage.NavigateToPage(deviceAddress + CanonConstant.HOME_ENDPOINT);
                    if (IsLoginPageLoaded(page))
                        break;
                    Thread.Sleep(CanonConstant.INTERVAL);
                }
                catch (Exception e)
                {
                    _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon, "Exception: " + e.Message);
                    Thread.Sleep(CanonConstant.INTERVAL);
                }
            }
            return true;
        }

        /// <summary>
        /// Either the default username field or the SE50 username field counts as a loaded login
        /// page.
        /// </summary>
        private bool IsLoginPageLoaded(IEWSPage homePage)
        {
            bool loginPageLoaded = false;
            if (homePage.IsElementExistsById(DefaultLoginPage.UserNameXPath))
            {
                _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon, "[SettingsPage.WaitForDeviceRestart]-Found Canon User Default Authentication enabled");
                loginPageLoaded = true;
            }
            else if (homePage.IsElementExistsById(SE50LoginPage.SE50UserNameXPath))
            {
                _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon, "in [SettingsPage.WaitForDeviceRestart]-Found SE50 Authentication enabled");
                loginPageLoaded = true;
            }

            return loginPageLoaded;
        }

        private string ExtractTokenfromHref(string href)
        {
            return HttpUtility.ParseQueryString(href).Get(TokenTag);
        }
    }
}
