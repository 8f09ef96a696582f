/*
 * Drives the device's SMS application pages by replaying step lists read from deployment.xml in
 * the canon-installer folder under the application base directory. The constructor loads that file
 * and its key/value deployment settings, so a missing or malformed file makes construction fail.
 * Install and uninstall take the first element whose tag equals the given type and walk its child
 * elements in document order. Every click replaces _currentPage, so each later step acts on the
 * page that the previous click produced. Uninstall also keeps state between steps: an index step
 * stores an application's id suffix for later id-index steps, and a reboot step calls back into
 * the CanonEWS that created this page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Mps.Client.Mfp.Canon.Deployment.EWS.Interface;
using Mps.Client.Mfp.Canon.Deployment.Exceptions;
using Mps.Client.Mfp.Canon.Deployment.Implementation;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Canon.Deployment.EWS.Implementation
{
    public class SMSPage : ISMSPage
    {
        private const string XpathIdTemplate = "//*[@id=\"{0}\"]";
        private ILogProvider _logger;
        private IEWSPage _currentPage;

        /// <summary>
        /// Used only by uninstall reboot steps, to fetch a settings page and read the device
        /// address.
        /// </summary>
        private CanonEWS _canonEWS;

        private XmlDocument DeploymentDocument { get; set; }
        private IDictionary<string, string> DeploymentSettings { get; set; }

        public SMSPage(ILogProvider logger, IEWSPage page, CanonEWS canonEWS)
        {
            _logger = logger;
            _currentPage = page;
            _canonEWS = canonEWS;
            LoadDeploymentDocument();
            InitializeDeploymentSettings();
        }


        /// <summary>
        /// Every child step needs elmId, by and type attributes. A missing attribute, or no element
        /// named type, raises NullReferenceException. Any exception is logged and rethrown with its
        /// original stack.
        /// </summary>
        public void ExecuteInstallProcess(string type, string jarFilePath, string licenseFilePath)
        {
            try
            {
                _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon ,"in [SMSPage.ExecuteInstallProcess]");
                var installationSteps = DeploymentDocument.DocumentElement.GetElementsByTagName(type).Item(0)
                    .ChildNodes;


                for (var index = 0; index < installationSteps.Count; index++)
                {
                    string id = installationSteps[index].Attributes["elmId"].Value;
                    string xpath;
                    string by = installationSteps[index].Attributes["by"].Value;
                    string elementType = installationSteps[index].Attributes["type"].Value;

                    // The FILE and LICENSE steps fill file inputs instead of clicking. A step
                    // whose by value is not ID, and that is neither of these, does nothing.
                    if (id.Equals(CanonConstant.FILE))
                    {
                        _currentPage.SetFilePath(CanonConstant.FILE, jarFilePath);
                    }
                    else if (id.Equals(CanonConstant.LICENSE))
                    {
                        _currentPage.SetFilePath(CanonConstant.LICENSE, licenseFilePath);
                    }
                    else if (by.Equals(CanonConstant.ID))
                    {
                        xpath = _currentPage.CreateXpathByElementId(id);
                        // The page returned by the click becomes the current page for the next
                        // step.
                        _currentPage = _currentPage.ClickElement(xpath);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Deployment.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon ,"Exception caught in [SMSPage.ExecuteInstallProcess]: " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// Every step needs order, elmId, class, value, action, type and by attributes. Only the
        /// switch click is guarded, so any other failure stops the uninstall with the exception.
        /// </summary>
        public void ExecuteUninstallProcess(string type, string username, string password)
        {
            _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon ,"in [SMSPage.ExecuteUninstallProcess]");
            var userAuthSwitchApplicationId = string.Empty;
            var uninstallationSteps = DeploymentDocument.DocumentElement.GetElementsByTagName(type).Item(0).ChildNodes;


            string id;
            string className;
            string value;
            string action;
            string by = string.Empty;
            string indexId = string.Empty;
            for (var index = 0; index < uninstallationSteps.Count; index++)
            {
                _logger.Deployment.LogVerbose(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon ,"Current step number: " + (index + 1));
                var order = uninstallationSteps[index].Attributes["order"].Value;
                id = uninstallationSteps[index].Attributes["elmId"].Value;
                className = uninstallationSteps[index].Attributes["class"].Value;
                value = uninstallationSteps[index].Attributes["value"].Value;
                action = uninstallationSteps[index].Attributes["action"].Value;
                var elementType = uninstallationSteps[index].Attributes["type"].Value;
                by = uninstallationSteps[index].Attributes["by"].Value;

                // The branches are tested in order, so a step with by ID is clicked even if its
                // action is REBOOT.
                if (by.Equals(CanonConstant.ID))
                {
                    var xpath = _currentPage.CreateXpathByElementId(id);
                    _currentPage = _currentPage.ClickElement(xpath);
                }
                else if (action.Equals(CanonConstant.REBOOT))
                {
                    // Fetches a fresh settings page through CanonEWS and blocks until the device
                    // answers again. _currentPage is not replaced, so later steps still use the
                    // page object from before the reboot.
                    _canonEWS.FetchSettingsPage().Reboot(_canonEWS.DeviceHttpsAddress);
                }
                else if (by.Equals(CanonConstant.INDEX))
                {
                    // indexId persists across later steps. For example, if the matched anchor id
                    // ends with UNDERSCORE and 7, a later id-index step with elmId del targets
                    // del, UNDERSCORE, 7.
                    indexId = RetrieveAppIndex(_currentPage, value);
                }
                else if (by.Equals(CanonConstant.ID_INDEX))
                {
                    var propertyWithSubIndex = string.Empty;
                    if (value.Equals(CanonConstant.SWITCH))
                    {
                        try
                        {
                            // If the key is missing, TryGetValue sets the id to null, and
                            // String.Format renders null as an empty string.
                            DeploymentSettings.TryGetValue(
                                CanonConstant.SWITCH_APPLICATION_ID_KEY,
                                out userAuthSwitchApplicationId);
                            _logger.Deployment.LogVerbose(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon ,"Switch Application ID: " + userAuthSwitchApplicationId);

                            // The XPath is RELATIVE_XPATH_PREFIX, then BUTTON, then the contains
                            // pattern filled with the application id.
                            string xpathclick = String.Format(CanonConstant.XPATH_CONTAINS_CLICK_PATTERN, userAuthSwitchApplicationId);
                            string xpath = CanonConstant.RELATIVE_XPATH_PREFIX + CanonConstant.BUTTON + xpathclick;
                            _currentPage = _currentPage.ClickElement(xpath);
                        }
                        catch (Exception e)
                        {
                            // A failed switch is only logged, and the uninstall goes on with the
                            // next step.
                            _logger.Deployment.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon ,"Unable to switch to the User Authentication application." + e.Message);
                        }
                    }


                    else
                    {
                        // If no index step has run yet, indexId is still empty, and the id becomes
                        // elmId followed by UNDERSCORE alone.
                        propertyWithSubIndex = id + CanonConstant.UNDERSCORE + indexId;
                        var xpath = _currentPage.CreateXpathByElementId(propertyWithSubIndex);
                        _currentPage = _currentPage.ClickElement(xpath);
                    }
                }
            }
        }

        /// <summary>
        /// XmlDocument.Load throws if the file is missing or is not well-formed XML. SMSPage
        /// construction then fails.
        /// </summary>
        private void LoadDeploymentDocument()
        {
            DeploymentDocument = new XmlDocument();

            var path = Path.Combine(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "canon-installer"),
                "deployment.xml"
            );
            DeploymentDocument.Load(path);
        }

        /// <summary>
        /// Reads key/value attributes from the children of the first DEPLOYMENT_SETTINGS element.
        /// If that element is absent, the dictionary stays empty. A duplicate key makes Add throw,
        /// and the exception is logged and rethrown.
        /// </summary>
        private void InitializeDeploymentSettings()
        {
            DeploymentSettings = new Dictionary<string, string>();

            try
            {
                var settings = DeploymentDocument?.DocumentElement.GetElementsByTagName(CanonConstant.DEPLOYMENT_SETTINGS);
                if (settings != null && settings.Count > 0)
                {
                    var settingNodes = settings.Item(0).ChildNodes;
                    for (var index = 0; index < settingNodes.Count; index++)
                    {
                        var key = settingNodes[index].Attributes["key"].Value;
                        var value = settingNodes[index].Attributes["value"].Value;
                        DeploymentSettings.Add(key, value);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Deployment.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Canon, "Exception caught in [SMSPage.InitializeDeploymentSettings]: " + e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Returns the text after the last UNDERSCORE in the id of the anchor labelled
        /// applicationName. If the id has no UNDERSCORE, LastIndexOf gives -1, so the whole id is
        /// returned. Any failure is reported as AppNotFoundException.
        /// </summary>
        private string RetrieveAppIndex(IEWSPage applicationManagementPage, string applicationName)
        {
            try
            {
                var propertyWithIndex =
                    applicationManagementPage.GetAnchorIdByText(applicationName);
                return propertyWithIndex.Substring(
                    propertyWithIndex.LastIndexOf(CanonConstant.UNDERSCORE) + 1);
            }
            catch (Exception e)
            {
                throw new AppNotFoundException("Unable to find Application : " + applicationName);
            }
        }
    }
}
