/*
 * Persists device and application-server connection settings as XML in the HP app data folder.
 * Initialize loads that file, first writing a default one when it is missing (empty addresses,
 * https on port 443, statistics on, quota off), decodes the device password and sets Initialized;
 * any failure only clears Initialized. SaveDeploymentSettings encodes the password just for the
 * write and decodes it again afterwards, so the in-memory object keeps plain text. Callers should
 * check Initialized before relying on Device or ApplicationServer.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ElteLix.Mfp.Utils.Oxpd.Implementation;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.App_GlobalResources;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    public class DeploymentSettings : IDeploymentSettings
    {
        /// <summary>
        /// Both parts start as empty objects so they are never null before Initialize;
        /// XmlSerializer also needs this parameterless constructor.
        /// </summary>
        public DeploymentSettings()
        {
            Device= new Device();
            ApplicationServer = new ApplicationServer();
        }

        public Device Device { get; set; }

        public ApplicationServer ApplicationServer { get; set; }

        public void SaveDeploymentSettings()
        {
            var file = GetSettingsPath();

            var mySerializer = new XmlSerializer(typeof(DeploymentSettings));
            var sw = new StringWriter();
            var settings = new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true };
            var xmlw = System.Xml.XmlWriter.Create(sw, settings);

            var encoder = new StringEncoder();
            // The password is encoded in place on the live Device; the decode after the write
            // restores plain text for later callers, and an exception before that point leaves it
            // encoded.
            Device.Password = encoder.EncodeString(Device.Password);
            mySerializer.Serialize(xmlw, this);
            var xmlContent = sw.ToString();

            // Replaces the entire file; there is no merge with what was on disk.
            File.WriteAllText(file, xmlContent);
            Device.Password = encoder.DecodeString(Device.Password);
        }

        public bool Initialized { get; set; }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize()
        {
            FileStream fileStream = null;
            try
            {
                // GetSettingsFile may create a default file or throw FileNotFoundException; both
                // outcomes end up in this try block.
                fileStream = new FileStream(GetSettingsFile(), FileMode.Open);
                XmlSerializer mySerializer = new XmlSerializer(typeof(DeploymentSettings));
                DeploymentSettings myObject = (DeploymentSettings)mySerializer.Deserialize(fileStream);
                // XmlSerializer returns a new object, so its parts are copied onto this instance.
                Device = myObject.Device;
                ApplicationServer = myObject.ApplicationServer;
                var encoder = new StringEncoder();
                // The file holds the encoded form written by SaveDeploymentSettings; decoding here
                // makes the pair symmetric.
                Device.Password = encoder.DecodeString(Device.Password);
                Initialized = true;
            }
            catch (Exception)
            {
                // If the failure happens after Device was reassigned, the new values stay in
                // place; only Initialized signals success.
                Initialized = false;
            }
            finally
            {
                fileStream?.Dispose();
            }
        }

        /*
         * Private methods
         */

        private string GetSettingsFile()
        {
            var file = GetSettingsPath();
            if (!File.Exists(file))
            {
                // A missing file is recreated with defaults rather than reported as an error.
                CreateDefaultDeploymentSettingsFile();
            }

            if (!File.Exists(file))
            {
                throw new FileNotFoundException(GlobalResource.ERROR_GETTING_DEPLOYMENT_SETTINGS);
            }
            return file;
        }

        private void CreateDefaultDeploymentSettingsFile()
        {
            var settingsFile = GetSettingsPath();
            if (File.Exists(settingsFile))
            {
                File.Delete(settingsFile);
            }

            var config = new DeploymentSettings
            {
                ApplicationServer = new ApplicationServer
                {
                    Address = "",
                    Domain = "",
                    EnableQuota = false,
                    EnableStatistics = true,
                    Fqdn = "",
                    Hostname = "",
                    Protocol = "https",
                    PortNumber = "443"
                },
                Device = new Device
                {
                    Address = "",
                    Hostname = "",
                    Password = "",
                    Username = ""
                }
            };

            var mySerializer = new XmlSerializer(typeof(DeploymentSettings));
            var sw = new StringWriter();
            var settings = new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true };
            var xmlw = System.Xml.XmlWriter.Create(sw, settings);
            mySerializer.Serialize(xmlw, config);
            var xmlContent = sw.ToString();
            File.WriteAllText(settingsFile, xmlContent);
        }

        private string GetSettingsPath()
        {
            // Resolved on every call, so each operation uses the locator's current answer.
            return AppDataLocator.GetFile(Vendor.Hp,"DeploymentSettings.xml");
        }
    }
}
