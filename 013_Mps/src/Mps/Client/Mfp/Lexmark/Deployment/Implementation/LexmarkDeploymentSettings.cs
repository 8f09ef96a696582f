/*
 * Loads deployment settings from DeploymentSettings.xml in the lexmark-installer folder under the
 * application base directory, and does so during construction. It reads an id and a version for
 * the authenticator and print release sections and the Type value of the ProvisionerType section
 * into public properties. Because loading runs inside the constructor, a missing file or a missing
 * section makes construction itself throw.
 */
using Mps.Client.Mfp.Lexmark.Deployment.Interface;
using System;
using System.IO;
using System.Xml;
using Mps.Client.Mfp.Lexmark.Deployment.Implementation;

namespace Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    public class LexmarkDeploymentSettings : ILexmarkDeploymentSettings
    {
        private const string AuthenticatorInstallerInfoTag = "EvritroSentryAuthenticator";
        private const string PrintReleaseInstallerInfoTag = "EvritroSentryPrintRelease";
        private const string ProvisionerTypeInfoTag = "ProvisionerType";
        private readonly XmlDocument _xmlDoc;
        public string AuthenticatorAppId { get; set; }
        public string AuthenticatorAppVersion { get; set; }
        public string PrintReleaseAppId { get; set; }
        public string PrintReleaseAppVersion { get; set; }

        public LexmarkDeploymentSettings(XmlDocument xmlDoc)
        {
            _xmlDoc = xmlDoc;
            LoadSettings();
        }

        public string ProvisionerType { get; set; } 

        private void LoadSettings()
        {
            // Resolved against AppDomain.CurrentDomain.BaseDirectory, not the process's working
            // directory.
            var filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lexmark-installer");
            var fileName = Path.Combine(filePath, LexmarkConstant.INSTALLER_SETTINGS_FILE_NAME);

            // Load replaces whatever content the injected XmlDocument held, so the caller's
            // document is changed.
            _xmlDoc.Load(fileName);
            string appId;
            string appVersion;
            GetVersionInfo(_xmlDoc, AuthenticatorInstallerInfoTag, out appId, out appVersion);
            AuthenticatorAppId = appId;
            AuthenticatorAppVersion = appVersion;

            // The same out locals are reused here; GetVersionInfo resets them to empty first, so
            // no value carries over from the first section.
            GetVersionInfo(_xmlDoc, PrintReleaseInstallerInfoTag, out appId, out appVersion);
            PrintReleaseAppId = appId;
            PrintReleaseAppVersion = appVersion;

            GetProvisionerInfo(ProvisionerTypeInfoTag);
        }
        private void GetProvisionerInfo(string tagName)
        {
            // Only the first element with this tag is read; if the tag is absent, Item(0) returns
            // null and reading ChildNodes throws.
            XmlNodeList nodeList = _xmlDoc.DocumentElement.GetElementsByTagName(tagName).Item(0).ChildNodes;
            foreach (XmlNode node in nodeList)
            {
                if (node.Name.Equals(LexmarkConstant.PROVISIONER_TYPE_TAG_NAME))
                {
                    // With several Type children the last one wins; with none, ProvisionerType
                    // stays null.
                    ProvisionerType = node.InnerText;
                }
            }
        }
        private void GetVersionInfo(XmlDocument xmlDoc, string tagName, out string appId, out string appVersion)
        {
            appId = String.Empty;
            appVersion = String.Empty;
            XmlNodeList nodeList = xmlDoc.DocumentElement.GetElementsByTagName(tagName).Item(0).ChildNodes;
            foreach (XmlNode node in nodeList)
            {
                if (node.Name.Equals(LexmarkConstant.APP_ID_TAG_NAME))
                {
                    // The id is stored wrapped in double quotes: an AppId text of abc becomes
                    // "abc", quotes included.
                    appId = "\"" + node.InnerText + "\"";
                }
                else if (node.Name.Equals(LexmarkConstant.APP_VERSION_TAG_NAME))
                {
                    // Missing AppId or AppVersion children leave the empty strings set at the
                    // start.
                    appVersion = node.InnerText;
                }
            }
        }

    }
}
