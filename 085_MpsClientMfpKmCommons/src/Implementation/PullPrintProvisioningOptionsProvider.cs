/*
 * Loads the pull print provisioning options from an XML file in the Konica application data
 * location, and writes a default file first when none exists. The constructor stores the optional
 * logger and calls Initialize. Initialize gets the path from GetSettingsFile, which uses
 * GetSettingsPath and, for a missing file, CreateDefaultAppConfigFile. It then deserializes the
 * file into PullPrintProvisioningOptions and sets Initialized. Exceptions on this path are caught
 * and logged when a logger exists, so Initialized is the only signal of failure.
 */
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    using Mps.Client.Mfp.Km.Commons.Interface;

    using ElteLix.Mps.Client.Mfp.Common.Implementation;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    /// <summary>
    /// PullPrintProvisioningOptionsProvider
    /// </summary>
    public class PullPrintProvisioningOptionsProvider : IPullPrintProvisioningOptionsProvider
    {
        #region Fields

        /// <summary>
        /// The logger
        /// </summary>
        private ILogProvider _logger;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PullPrintProvisioningOptionsProvider" /> is initialized.
        /// </summary>
        public bool Initialized { get; set; }

        /// <summary>
        /// Gets or sets the PullPrintProvisioningOptions
        /// </summary>
        public PullPrintProvisioningOptions PullPrintProvisioningOptions { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PullPrintProvisioningOptionsProvider" /> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public PullPrintProvisioningOptionsProvider(ILogProvider logger = null)
        {
            this._logger = logger;

            // Initialize is private and is called only here, so each instance reads the file once.
            this.Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            FileStream fileStream = null;

            try
            {
                // FileMode.Open throws if the file is absent. GetSettingsFile also throws when it
                // cannot produce the file, and both exceptions land in the catch.
                fileStream = new FileStream(this.GetSettingsFile(), FileMode.Open);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(PullPrintProvisioningOptions));
                // An empty or malformed file makes Deserialize throw, which skips the two
                // assignments that follow.
                PullPrintProvisioningOptions settings = (PullPrintProvisioningOptions)xmlSerializer.Deserialize(fileStream);
                this.PullPrintProvisioningOptions = settings;
                this.Initialized = true;
            }
            catch (Exception exception)
            {
                if (this._logger != null)
                {
                    this._logger.Deployment.LogError(
                        Vendor.Konica,
                        exception, 
                        "[PullPrintProvisioningOptionsProvider].[Initialize] Exception caught.");
                }

                // PullPrintProvisioningOptions is not reset, so after a failed read it may hold
                // the defaults from CreateDefaultAppConfigFile, or be null.
                this.Initialized = false;
            }
            finally
            {
                // Disposes the stream on both success and failure; it is null when the exception
                // occurred before the stream was opened.
                fileStream?.Dispose();
            }
        }

        /// <summary>
        /// Gets the XML file.
        /// </summary>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        private string GetSettingsFile()
        {
            string path = this.GetSettingsPath();

            if (!File.Exists(path))
            {
                this.CreateDefaultAppConfigFile(path);
            }

            // A second check after the creation attempt; a file that is still absent raises
            // FileNotFoundException with a resource message, which Initialize catches.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(
                    Mps.Client.Mfp.Km.Commons.App_GlobalResources.GlobalResource.ERROR_GETTING_PROVISIONING_OPTIONS_PULL_PRINT);
            }

            return path;
        }

        /// <summary>
        /// Initializes and outputs the default configuration file contents to disk, in the 
        /// specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        private void CreateDefaultAppConfigFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            //Initialize the defaults
            PullPrintProvisioningOptions settings = new PullPrintProvisioningOptions 
            {
                AppConfig = new PullPrintProvisioningAppConfig(),
                RegistrationSettings = new PullPrintProvisioningRegistrationSettings(),
                IconSettings = new IconSettings()
            };

            //General
            settings.AppConfig.Name = string.Empty;
            // The name, id, node and certificate-path defaults are empty strings, and all four
            // version numbers default to 0.
            settings.AppConfig.Id = string.Empty;
            settings.AppConfig.MfpNode = string.Empty;
            settings.AppConfig.AppNode = string.Empty;
            settings.AppConfig.FunctionVersionMajor = 0;
            settings.AppConfig.FunctionVersionMinor = 0;
            settings.AppConfig.SetupFunctionVersionMajor = 0;
            settings.AppConfig.SetupFunctionVersionMinor = 0;
            settings.AppConfig.ClientCertificatePath = string.Empty;

            //Registration/Proxy Settings
            settings.RegistrationSettings.DisplayStatusBar = false;
            // TimeOut defaults to 30. Proxy use, local access and the status bar are off, and the
            // URL, bypass list and proxy address are empty.
            settings.RegistrationSettings.EnableLocalAccess = false;
            settings.RegistrationSettings.TimeOut = 30;
            settings.RegistrationSettings.Url = string.Empty;
            settings.RegistrationSettings.BypassAddresses = string.Empty;
            settings.RegistrationSettings.UseProxy = false;
            settings.RegistrationSettings.ProxyAddress = string.Empty;

            //Icon Settings
            settings.IconSettings.ApplicationIcon = "logo.dat";

            //Serialize and save
            this.PullPrintProvisioningOptions = settings;
            // Initialized stays false here. Initialize sets it after reading the written file
            // back, which replaces these in-memory defaults with the deserialized copy.
            this.Initialized = false;
            XmlSerializer xsSubmit = new XmlSerializer(typeof(PullPrintProvisioningOptions));
            StringWriter sww = new StringWriter();
            // The root element is written with no XML declaration. File.WriteAllText then replaces
            // the file content with the serialized string.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true };
            XmlWriter xmlWriter = XmlWriter.Create(sww, xmlWriterSettings);
            xsSubmit.Serialize(xmlWriter, this.PullPrintProvisioningOptions);
            string xml = sww.ToString();
            File.WriteAllText(path, xml);
        }

        /// <summary>
        /// Gets the XML file path.
        /// </summary>
        private string GetSettingsPath()
        {
            // The default writer and the reader both use this single fixed file name.
            return AppDataLocator.GetFile(Vendor.Konica, "PullPrintProvisioningOptions.xml");
        }

        #endregion
    }
}
