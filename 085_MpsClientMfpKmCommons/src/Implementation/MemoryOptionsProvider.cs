/*
 * Loads per-model memory options from an XML file in the Konica application data location, and
 * writes a file of built-in defaults first when none exists. The constructor stores the optional
 * logger and runs Initialize. Initialize gets the path from GetXmlFile, which calls GetXmlFilePath
 * and, for a missing file, CreateDefaultOptionsFile. It then deserializes the file into
 * MemoryOptions and sets Initialized. Exceptions from reading or creating the file are caught in
 * Initialize, so callers must check Initialized, which is false after any such error.
 */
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
    /// MemoryOptionsProvider
    /// </summary>
    public class MemoryOptionsProvider : IMemoryOptionsProvider
    {
        #region Fields

        /// <summary>
        /// The logger
        /// </summary>
        private ILogProvider _logger;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MemoryOptionsProvider" /> is initialized.
        /// </summary>
        public bool Initialized { get; set; }

        /// <summary>
        /// Gets or sets the MemoryOptions
        /// </summary>
        public MemoryOptions MemoryOptions { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryOptionsProvider" /> class.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public MemoryOptionsProvider(ILogProvider logger = null)
        {
            this._logger = logger;

            // Runs during construction, so the file is read or created before the instance is
            // returned; a failure shows only in Initialized and is not thrown.
            this.Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            // Declared outside the try so the finally block can dispose it; it stays null when
            // GetXmlFile or the FileStream constructor throws.
            FileStream fileStream = null;

            try
            {
                if (this.Initialized)
                {
                    return;
                }

                // GetXmlFile may write a default file before it returns the path; FileMode.Open
                // throws if the file is still missing, and the catch below handles that.
                fileStream = new FileStream(this.GetXmlFile(), FileMode.Open);

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MemoryOptions));

                // A malformed file makes Deserialize throw, so the two assignments below are
                // skipped and the catch sets Initialized to false.
                MemoryOptions memoryOptions = (MemoryOptions)xmlSerializer.Deserialize(fileStream);

                this.MemoryOptions = memoryOptions;

                this.Initialized = true;
            }
            catch (Exception e)
            {
                // Without a logger the exception is dropped silently, and Initialized being false
                // is the only trace of the failure.
                if (this._logger != null)
                {
                    this._logger.Deployment.LogError(
                        Vendor.Konica, 
                        e, 
                        "[MemoryOptionsProvider].[Initialize] Exception caught.");
                }

                // MemoryOptions is not cleared here, so after a failed read it may still hold the
                // defaults set by CreateDefaultOptionsFile, or be null.
                this.Initialized = false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Gets the XML file.
        /// </summary>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        private string GetXmlFile()
        {
            string path = this.GetXmlFilePath();

            if (!File.Exists(path))
            {
                this.CreateDefaultOptionsFile(path);
            }

            // Checked again after the creation attempt; if the file is still absent this throws,
            // and Initialize's catch records the failure.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(
                    Mps.Client.Mfp.Km.Commons.App_GlobalResources.GlobalResource.ERROR_GETTING_MEMORY_OPTIONS_XML);
            }

            return path;
        }

        /// <summary>
        /// Creates the default options file.
        /// </summary>
        /// <param name="path">The path.</param>
        private void CreateDefaultOptionsFile(string path)
        {
            string[] size1Mb = new[] { "c450", "c550", "c650", "c203", "c253", "c353" };

            string[] size2Mb = new[]
                                   {
                                       "552", "652", "c452", "c552", "c652", "c552ds", "c652ds", "c260", "c220", "c280", 
                                       "c360", "223", "283", "363", "423" 
                                   };

            string[] size4Mb = new[] { "c224", "c284", "c364", "c454", "c554", "c654", "c754" };

            if (File.Exists(path))
            {
                File.Delete(path);
            }

            // The array has 100 slots but the three groups fill only 6 + 15 + 7 = 28 of them,
            // indices 0 to 27. Because i carries on across the loops, the groups occupy
            // consecutive ranges and the remaining slots stay null.
            MemoryOptions memoryOptions = new MemoryOptions { DeviceList = new MemoryOptionsDevice[100] };

            int i = 0;

            foreach (string model in size1Mb)
            {
                MemoryOptionsDevice memoryOptionsDevice = new MemoryOptionsDevice
                                                              {
                                                                  Model = model, 
                                                                  StandardMemory = 1048576, 
                                                                  IoptionMemory = 1572864
                                                              };

                memoryOptions.DeviceList[i] = memoryOptionsDevice;
                i++;
            }

            foreach (string model in size2Mb)
            {
                MemoryOptionsDevice memoryOptionsDevice = new MemoryOptionsDevice
                                                              {
                                                                  Model = model, 
                                                                  StandardMemory = 2097152, 
                                                                  IoptionMemory = 3145728
                                                              };

                memoryOptions.DeviceList[i] = memoryOptionsDevice;
                i++;
            }

            foreach (string model in size4Mb)
            {
                // This group uses the same StandardMemory, 2097152, as the previous group and
                // differs only in IoptionMemory, 4194304.
                MemoryOptionsDevice memoryOptionsDevice = new MemoryOptionsDevice
                                                              {
                                                                  Model = model, 
                                                                  StandardMemory = 2097152, 
                                                                  IoptionMemory = 4194304
                                                              };

                memoryOptions.DeviceList[i] = memoryOptionsDevice;
                i++;
            }

            this.MemoryOptions = memoryOptions;
            // The defaults are kept in MemoryOptions, but Initialized stays false until Initialize
            // reads the written file back and replaces MemoryOptions with the deserialized copy.
            this.Initialized = false;

            XmlSerializer xsSubmit = new XmlSerializer(typeof(MemoryOptions));

            StringWriter sww = new StringWriter();

            // The root element is written with no leading XML declaration. File.WriteAllText then
            // replaces any existing file content with the serialized string.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true };

            XmlWriter xmlWriter = XmlWriter.Create(sww, xmlWriterSettings);

            xsSubmit.Serialize(xmlWriter, this.MemoryOptions);

            string xml = sww.ToString();

            File.WriteAllText(path, xml);
        }

        /// <summary>
        /// Gets the XML file path.
        /// </summary>
        private string GetXmlFilePath()
        {
            // The file name is fixed; the default writer and the reader both use this path, so the
            // file created here is the one Initialize opens.
            return AppDataLocator.GetFile(Vendor.Konica, "MemoryOptions.xml");
        }

        #endregion
    }
}
