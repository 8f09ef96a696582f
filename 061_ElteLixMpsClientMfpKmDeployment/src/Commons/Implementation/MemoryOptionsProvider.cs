/*
 * Loads per-model memory settings from MemoryOptions.xml in the vendor's application data folder,
 * deserializing it during construction. When the file is absent it first writes a default file
 * listing known models with their standard and option memory values, then reads that file back.
 * Any failure is caught, logged when a logger was given, and leaves Initialized false with
 * MemoryOptions possibly unset, so callers should check Initialized before using the options.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    using Resources = ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources.Resources;



    /// <summary>
    /// Class for handling configuration for memory options in MFP panel
    /// </summary>
    public class MemoryOptionsProvider : IMemoryOptionsProvider
    {

        /// <summary>
        /// Returns whether or not the instance has been properly initalized.
        /// </summary>
        public bool Initialized { get; set; }

        public MemoryOptions MemoryOptions { get; set; }

        private ILogProvider _logger;

        /// <summary>
        /// The logger is optional; without one, load failures show only as Initialized staying
        /// false.
        /// </summary>
        public MemoryOptionsProvider(ILogProvider logger = null)
        {
            _logger = logger;
            Initialize();
        }


        /// <summary>
        /// Loads the options from the xml file, creating it if hasn't been created yet.
        /// </summary>
        private void Initialize()
        {
            FileStream fs = null;

            try
            {

                // Guards against reloading once a successful read has set Initialized.
                if (Initialized)
                {
                    return;
                }

                // GetXmlFile may create the default file first and throws if the file still does
                // not exist, which lands in the catch below.
                fs = new FileStream(GetXmlFile(), FileMode.Open);

                var xmlSerializer = new XmlSerializer(
                    typeof(MemoryOptions));
                MemoryOptions =(MemoryOptions) xmlSerializer.Deserialize(fs);
                // Set only after a successful deserialize, so a malformed file leaves it false.
                Initialized = true;
            }
            catch (Exception e)
            {
                if (_logger != null)
                {
                    _logger.Deployment.LogError( Vendor.KyoceraDradeVio, e,
                    "[MemoryOptionsProvider].[Initialize] Exception caught.");
                    }
                Initialized = false;
                return;
            }
            finally
            {
                // The stream is disposed on both the success and failure paths; it stays null if
                // finding or opening the file failed.
                if(fs != null)
                {
                    fs.Dispose();
                }
            }
        }

        private string GetXmlFile()
        {
            var pathToXmlFile = GetXmlFilePath();

            if (!File.Exists(pathToXmlFile))
            {
                CreateDefaultOptionsFile(pathToXmlFile);
            }

            // Second check covers a default file that was not produced; the resulting
            // FileNotFoundException is caught by Initialize.
            if (!File.Exists(pathToXmlFile))
            {
                throw new FileNotFoundException(Resources.ERROR_GETTING_MEMORY_OPTIONS_XML);
            }

            return pathToXmlFile;
        }
        /// <summary>
        /// First create the settings file, so that if there is a need to configure App settings
        /// programmatically this file is already there.
        /// </summary>
        private void CreateDefaultOptionsFile(string path)
        {
            // Models in this list get StandardMemory 1048576 (1 << 20) and IoptionMemory 1572864
            // ((1 << 20) + (1 << 19)).
            var options = new string[6]
            {
                            "c450",
                            "c550",
                            "c650",
                            "c203",
                            "c253",
                            "c353"
            };

            // Models in this list get StandardMemory 2097152 (1 << 21) and IoptionMemory 3145728
            // (3 * (1 << 20)).
            var options2 = new string[15]
                {
                  "552","652","c452","c552","c652","c552ds","c652ds",
                    "c260",  "c220","c280","c360","223","283","363","423"
                };
       

            // Models in this list get StandardMemory 2097152 and IoptionMemory 4194304 (1 << 22).
            var standard_2GB = new string[7]
            {
                "c224",
                "c284",
                "c364",
                "c454",
                "c554",
                "c654",
                "c754"
            };

            if (File.Exists(path))
            {
                File.Delete(path);
            }


            MemoryOptions memoryOptions = new MemoryOptions();
            // Room for 100 entries, but the loops below fill only 6 + 15 + 7 = 28, so indexes 28
            // to 99 remain null; more than 100 models would throw IndexOutOfRangeException.
            memoryOptions.DeviceList = new MemoryOptionsDevice[100];
            // One index shared by all three loops, so each group continues where the previous one
            // stopped.
            int i = 0;
            foreach (string s in options)
            {

                var optionConfig = new MemoryOptionsDevice
                {
                    Model = s,
                    StandardMemory = 1 << 20,
                    IoptionMemory = (1 << 20) + (1 << 19)
                };

                memoryOptions.DeviceList[i] = optionConfig;
                i++;
            }


            foreach (string s in options2)
            {

                var optionConfig = new MemoryOptionsDevice
                {
                    Model = s,
                    StandardMemory = 1 << 21,
                    IoptionMemory = 3 * (1 << 20)
                };

                memoryOptions.DeviceList[i] = optionConfig;
                i++;
            }

            foreach (string s in standard_2GB)
            {

                var optionConfig = new MemoryOptionsDevice
                {
                    Model = s,
                    StandardMemory = 1 << 21,
                    IoptionMemory = 1 << 22
                };

                memoryOptions.DeviceList[i] = optionConfig;
                i++;
            }

            MemoryOptions = memoryOptions;
            // Left false here; only the later read in Initialize marks the provider as
            // initialized.
            Initialized = false;

            var newXmlSerializer = new XmlSerializer(typeof(MemoryOptions));
            var stringWriter = new StringWriter();
            var xmlWriterSettings = new System.Xml.XmlWriterSettings
            {
                OmitXmlDeclaration = true
            };

            // The XML declaration is omitted, so the written text has no leading <?xml ...?> line.
            var xmlWriter = System.Xml.XmlWriter.Create(stringWriter, xmlWriterSettings);
            newXmlSerializer.Serialize(xmlWriter, MemoryOptions);

            var xmlString = stringWriter.ToString();


            File.WriteAllText(path, xmlString);
        }


        private string GetXmlFilePath()
        {
            return ElteLix.Mps.Client.Mfp.Common.Implementation.AppDataLocator.GetFile(Vendor.KyoceraDradeVio, "MemoryOptions.xml");
            
        }

    }
}
