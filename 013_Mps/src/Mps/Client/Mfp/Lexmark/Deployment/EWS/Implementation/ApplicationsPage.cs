/*
 * Drives the device's web applications page to install an app package from a local file path, or
 * to uninstall an app identified by its element id. Each operation chains clicks starting from the
 * page object given at construction. Every click returns the page to use for the next lookup. Any
 * failure along the way is logged and rethrown as EWSDepoyFailedException, so callers see one
 * exception type whatever went wrong.
 */
using Mps.Client.Mfp.Lexmark.Deployment.EWS.Interface;
using Mps.Client.Mfp.Lexmark.Deployment.Exceptions;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;



namespace Mps.Client.Mfp.Lexmark.Deployment.EWS.Implementation
{
    public class ApplicationsPage : IApplicationsPage
    {
        private readonly ILogProvider _logger;
        private readonly IEWSPage _currentPage;

        private readonly string installedAppElementXpath = "//*[@id=\"InstalledApps\"]";
        /// <summary>
        /// Takes the first button inside the InstallNewApp element, in case the section holds more
        /// than one.
        /// </summary>
        private readonly string installAppButtonXpath = "(//*[@id=\"InstallNewApp\"]//button)[1]";
        private readonly string installFileFieldId = "install_app";
        private readonly string installSubmitButtonXpath = "//*[@id=\"start_install_app\"]";
        /// <summary>
        /// The {0} placeholder is filled by String.Format with the app name, so the name must equal
        /// the id of that app's accordion element.
        /// </summary>
        private readonly string AccordionXpathTemplate = "//*[@id=\"{0}\"]";
        /// <summary>
        /// Scoped under the same accordion id, so only the uninstall button inside the named app's
        /// section can match.
        /// </summary>
        private readonly string UninstallButtonXpathTemplate = "//*[@id=\"{0}\"]//div[@data-action=\"UNINSTALL\"]/button";
        public ApplicationsPage(ILogProvider logger, IEWSPage currentPage)
        {
            _logger = logger;
            _currentPage = currentPage;
        }        

        public void ExecuteInstallProcess(String appPath)
        {
            try
            {
                // The install button is looked up on the page returned by the InstalledApps click,
                // so that click has to come first.
                var page = _currentPage.ClickElement(installedAppElementXpath).ClickElement(installAppButtonXpath);
                // The file input must be filled before the submit click, or the install starts
                // with no package.
                page.SetFilePath(installFileFieldId, appPath);
                page.ClickElement(installSubmitButtonXpath);
            }
            catch (Exception ex)
            {
                // The original message reaches only the log; the thrown exception carries no inner
                // exception.
                _logger.Deployment.LogError(Vendor.LEXMARK, "Exception caught in [ApplicationsPage.ExecuteInstallProcess] as could not find elements " + ex.Message);
                throw new EWSDepoyFailedException("EWS installation failed.");

            }
        }

        public void ExecuteUninstallProcess(String appName)
        {
            _logger.Deployment.Log(Vendor.LEXMARK, "in [ApplicationsPage.ExecuteUninstallProcess]");
            try
            {
                // The accordion is clicked open first, then the uninstall button inside it is
                // clicked on the page that click returns.
                _currentPage.ClickElement(String.Format(AccordionXpathTemplate, appName))
                            .ClickElement(String.Format(UninstallButtonXpathTemplate, appName));
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.LEXMARK, "Exception caught in [ApplicationsPage.ExecuteUninstallProcess] " + ex.Message);
                throw new EWSDepoyFailedException("EWS uninstallation failed.");
            }
        }
    }
}
