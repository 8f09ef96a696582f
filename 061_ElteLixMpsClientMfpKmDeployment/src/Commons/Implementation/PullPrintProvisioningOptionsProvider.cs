/*
 * Loads pull print provisioning settings (application configuration, registration settings and
 * icon names) from PullPrintProvisioningOptions.xml in the vendor's application data folder during
 * construction. If the file is missing, a default one is written with empty identifiers, zero
 * function versions, a 30 second registration timeout and fixed icon file names, and then read
 * back. Failures are caught, logged when a logger is present, and leave Initialized false, so
 * callers should check it before trusting PullPrintProvisioningOptions.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    using Resources = ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources.Resources;

    /// <summary>
    /// Class for handling configuration for MFP panel
    /// </summary>
    public class PullPrintProvisioningOptionsProvider : IPullPrintProvisioningOptionsProvider
    {
        /// <summary>
        /// Returns whether or not the instance has been properly initalized.
        /// </summary>
        public bool Initialized { get; set; }

        public PullPrintProvisioningOptions PullPrintProvisioningOptions { get; set; }

        private ILogProvider _logger;

        /// <summary>
        /// All loading happens here and the class offers no way to reload, so a failed load stays
        /// failed for this instance.
        /// </summary>
        public PullPrintProvisioningOptionsProvider(ILogProvider logger = null)
        {
            _logger = logger;
            Initialize();
        }


        /// <summary>
        /// Loads the settings from the xml file, creating it if hasn't been created yet.
        /// </summary>
        private void Initialize()
        {
            FileStream fs = null;


            try
            {
                // Unlike MemoryOptionsProvider there is no Initialized early return;
                // GetSettingsFile creates the default file when needed and throws if it still does
                // not exist.
                fs = new FileStream(GetSettingsFile(), FileMode.Open);

                var xmlSerializer = new XmlSerializer(
                    typeof(PullPrintProvisioningOptions));
                PullPrintProvisioningOptions = (PullPrintProvisioningOptions)xmlSerializer.Deserialize(fs);
                // Set only after deserialization succeeds, so a malformed or unreadable file
                // leaves it false.
                Initialized = true;
            }
            catch (Exception e)
            {
                if (_logger != null)
                {
                    _logger.Deployment.LogError( Vendor.KyoceraDradeVio, e,
                    "[PullPrintProvisioningOptionsProvider].[Initialize] Exception caught.");
                    }
                Initialized = false;
                return;
            }
            finally
            {
                // Disposes the stream on every path; it is still null when GetSettingsFile or the
                // FileStream constructor threw.
                if (fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        private string GetSettingsFile()
        {
            string pathToSettingsFile = GetSettingsPath();

            if (!File.Exists(pathToSettingsFile))
            {
                CreateDefaultAppConfigFile(pathToSettingsFile);
            }

            // Covers a default file that could not be written; the FileNotFoundException carries a
            // resource message and is caught by Initialize.
            if (!File.Exists(pathToSettingsFile))
            {
                throw new FileNotFoundException(Resources.ERROR_GETTING_PROVISIONING_OPTIONS_PULL_PRINT);
            }

            return pathToSettingsFile;
        }
        /// <summary>
        /// First create the settings file, so that if there is a need to configure App settings
        /// programmatically this file is already there.
        /// </summary>
        private void CreateDefaultAppConfigFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            // Sub-objects are created up front because the assignments below write into them and
            // would fail on null.
            PullPrintProvisioningOptions pullPrintProvisioningOptions = new PullPrintProvisioningOptions
            {
                AppConfig = new PullPrintProvisioningAppConfig(),
                RegistrationSettings = new PullPrintProvisioningRegistrationSettings(),
                IconSettings = new IconSettings()
            };

            // Identifiers and node values default to empty strings rather than null, so
            // XmlSerializer still writes their elements into the file.
            pullPrintProvisioningOptions.AppConfig.Name = string.Empty;
            pullPrintProvisioningOptions.AppConfig.Id = string.Empty;
            pullPrintProvisioningOptions.AppConfig.MfpNode = string.Empty;
            pullPrintProvisioningOptions.AppConfig.AppNode = string.Empty;
            pullPrintProvisioningOptions.AppConfig.FunctionVersionMajor = 0;
            pullPrintProvisioningOptions.AppConfig.FunctionVersionMinor = 0;
            pullPrintProvisioningOptions.AppConfig.SetupFunctionVersionMajor = 0;
            pullPrintProvisioningOptions.AppConfig.SetupFunctionVersionMinor = 0;
            pullPrintProvisioningOptions.AppConfig.ClientCertificatePath = string.Empty;

            pullPrintProvisioningOptions.RegistrationSettings.DisplayStatusBar = false;
            pullPrintProvisioningOptions.RegistrationSettings.EnableLocalAccess = false;
            // Registration timeout defaults to 30; status bar, local access and proxy are all off.
            pullPrintProvisioningOptions.RegistrationSettings.TimeOut = 30;
            pullPrintProvisioningOptions.RegistrationSettings.Url = string.Empty;
            pullPrintProvisioningOptions.RegistrationSettings.BypassAddresses = string.Empty;
            pullPrintProvisioningOptions.RegistrationSettings.UseProxy = false;
            pullPrintProvisioningOptions.RegistrationSettings.ProxyAddress = string.Empty;
            pullPrintProvisioningOptions.IconSettings.BeaconIcon = "BeaconIcon.dat";
            pullPrintProvisioningOptions.IconSettings.EvritroCloudIcon = "EvritroCloudIcon.png";

            PullPrintProvisioningOptions = pullPrintProvisioningOptions;
            // Kept false until Initialize reads the file just written, so the in-memory defaults
            // alone do not count as loaded.
            Initialized = false;

            var xmlSerializer = new XmlSerializer(typeof(PullPrintProvisioningOptions));
            var stringWriter = new StringWriter();
            var xmlWriterSettings = new System.Xml.XmlWriterSettings
            {
                OmitXmlDeclaration = true
            };

            // Writes without the XML declaration, and the text is then saved with
            // File.WriteAllText, replacing any existing content.
            var xmlWriter = System.Xml.XmlWriter.Create(stringWriter, xmlWriterSettings);
            xmlSerializer.Serialize(xmlWriter, PullPrintProvisioningOptions);

            var xmlString = stringWriter.ToString();

            File.WriteAllText(path, xmlString);
        }


        private string GetSettingsPath()
        {
            // Resolves the file name inside the vendor's application data location; the exact
            // folder comes from AppDataLocator.
            return ElteLix.Mps.Client.Mfp.Common.Implementation.AppDataLocator.GetFile(Vendor.KyoceraDradeVio, "PullPrintProvisioningOptions.xml");
        }

    }
}
