/*
 * Loads a single DisregardQuota flag from an XML file in the HP app data folder, creating a
 * default file with the flag off when none exists. InitializeDeploymentOverrides resolves the
 * path, deserializes the file into a separate instance of this same class and copies only the flag
 * across. The path lookup is cached in a private field after first use. Any failure during loading
 * leaves the flag false, so quota handling stays on unless the file explicitly says otherwise.
 */
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using System;
using System.IO;
using System.Xml.Serialization;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.App_GlobalResources;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    /// <summary>
    /// DeploymentOverrides
    /// </summary>
    public class DeploymentOverrides
    {
        #region Private Members
        /// <summary>
        /// Filled once on the first call to SetDeploymentOverridesFilePath and reused by later
        /// calls, so the locator is not queried again.
        /// </summary>
        private string _deploymentOverridesPath;
        #endregion Private Members

        #region Properties
        /// <summary>
        /// DisregardQuota
        /// </summary>
        public bool DisregardQuota { get; set; }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Initialize
        /// </summary>
        public void InitializeDeploymentOverrides()
        {
            FileStream fileStream = null;
            try
            {
                SetDeploymentOverridesFilePath();
                // FileMode.Open throws if the file is gone by the time it is opened; that
                // exception is handled by the catch below like any other load failure.
                fileStream = new FileStream(_deploymentOverridesPath, FileMode.Open);
                XmlSerializer mySerializer = new XmlSerializer(typeof(DeploymentOverrides));
                DeploymentOverrides myObject = (DeploymentOverrides)mySerializer.Deserialize(fileStream);
                DisregardQuota = myObject.DisregardQuota;
            }
            catch (Exception)
            {
                // Covers a missing file, malformed XML and a locator failure alike, so a broken
                // overrides file never switches quota off.
                DisregardQuota = false;
            }
            finally
            {
                // The null check is needed because the exception may occur before the stream was
                // created.
                fileStream?.Dispose();
            }
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Sets the deployment overrides file path.
        /// </summary>
        private void SetDeploymentOverridesFilePath()
        {
            if (string.IsNullOrEmpty(_deploymentOverridesPath))
            {
                _deploymentOverridesPath = AppDataLocator.GetFile(Vendor.Hp, "DeploymentOverrides.xml");
            }

            // A missing file is replaced with a default one rather than treated as an error.
            if (!File.Exists(_deploymentOverridesPath))
            {
                CreateDefaultDeploymentOverridesFile();
            }

            // Second check after creation: if the default file still cannot be found, a
            // FileNotFoundException is thrown, which InitializeDeploymentOverrides turns into
            // DisregardQuota = false.
            if (!File.Exists(_deploymentOverridesPath))
            {
                throw new FileNotFoundException(GlobalResource.ERROR_GETTING_HP_SETTINGS);
            }
        }

        /// <summary>
        /// Creates the default deployment overrides xml file.
        /// </summary>
        private void CreateDefaultDeploymentOverridesFile()
        {
            if (File.Exists(_deploymentOverridesPath))
            {
                File.Delete(_deploymentOverridesPath);
            }

            // The default content written to disk carries DisregardQuota = false.
            var deploymentOverrides = new DeploymentOverrides
            {
                DisregardQuota = false
            };

            XmlSerializer mySerializer = new XmlSerializer(typeof(DeploymentOverrides));
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.IO.StringWriter ms = new System.IO.StringWriter(sb);
            // Without this, the declaration would name UTF-16 (the StringWriter's encoding) while
            // File.WriteAllText writes UTF-8.
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings
            {
                OmitXmlDeclaration = true
            };
            System.Xml.XmlWriter sw = System.Xml.XmlWriter.Create(ms, settings);
            mySerializer.Serialize(sw, deploymentOverrides);
            string xmlContent = sb.ToString();
            // Overwrites the whole file with the serialized XML.
            File.WriteAllText(_deploymentOverridesPath, xmlContent);
        }
        #endregion Private Methods
    }
}
