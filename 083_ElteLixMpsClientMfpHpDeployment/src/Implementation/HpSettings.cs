using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.App_GlobalResources;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
	/// <inheritdoc cref="IHpSettings"/>
	public class HpSettings : IHpSettings
	{
		/// <summary>
		/// Cached after the first lookup, so a later call on the same instance keeps using the path
		/// already found and does not ask AppDataLocator again.
		/// </summary>
		private string _hpSettingsPath;

		/// <summary>
		/// Compared by IsDeviceFirmwareVersionOk only through the part before the first underscore,
		/// read as a whole number; the part after it never affects the result.
		/// </summary>
		private const string MIN_HP_FW_VERSION = "2408000_00000";

		public int CardReaderVid { get; set; } = 1008;

		public int CardReaderPid { get; set; } = 69;

		public bool UseAccessoriesCustomPort { get; set; }

		public int AccessoriesCustomPort { get; set; }

		public bool UseAuthenticationCustomPort { get; set; }

		public int AuthenticationCustomPort { get; set; }

		public bool UseAuthorizationCustomPort { get; set; }

		public int AuthorizationCustomPort { get; set; }

		public bool UseStatisticsCustomPort { get; set; }

		public int StatisticsCustomPort { get; set; }

		public bool UseQuotaCustomPort { get; set; }

		public int QuotaCustomPort { get; set; }

		public bool UsePrintReleaseCustomPort { get; set; }

		public int PrintReleaseCustomPort { get; set; }

		public bool EnableOxpdUtilsLogging { get; set; }

		public bool CardReaderOverride { get; set; }
		/// <summary>
		/// Null when the file lacks the element; InitializeHpSettings then fills in
		/// MIN_HP_FW_VERSION and rewrites the file so the element is stored from then on.
		/// </summary>
		public string MinFirmwareVersion { get; set; }
		/// <summary>
		/// Nullable so an absent element stays unset; neither the defaults written here nor the
		/// catch branch give it a value.
		/// </summary>
		public bool? SecureOnlyPrint { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HpSettings"/> class.
        /// </summary>
        public HpSettings()
		{
		}

		/// <summary>
		/// Initializes the hp settings.
		/// </summary>
		public void InitializeHpSettings()
		{
			FileStream stream = null;
            // Set only when a file was read but held no MinFirmwareVersion; the finally block then
            // writes the current values back so the file gains that element.
            bool addminfwversion = false;

			try
			{
				//Set location of settings file
				SetHpSettingsFilePath();

				// FileMode.Open throws when the file is missing; SetHpSettingsFilePath has already
				// created the defaults, so a throw here comes from access or path problems.
				stream = new FileStream(_hpSettingsPath, FileMode.Open);
				var reader = new XmlSerializer(typeof(HpSettings));

				// Any read or parse failure falls to the catch below, which applies hard-coded
				// defaults without touching the file on disk.
				var set = (HpSettings)reader.Deserialize(stream);

				UseAccessoriesCustomPort = set.UseAccessoriesCustomPort;

				UseAuthorizationCustomPort = set.UseAuthorizationCustomPort;
				UseAuthenticationCustomPort = set.UseAuthenticationCustomPort;
				UseStatisticsCustomPort = set.UseStatisticsCustomPort;
				UseQuotaCustomPort = set.UseQuotaCustomPort;
				UsePrintReleaseCustomPort = set.UsePrintReleaseCustomPort;
				AccessoriesCustomPort = set.AccessoriesCustomPort;
				AuthorizationCustomPort = set.AuthorizationCustomPort;
				AuthenticationCustomPort = set.AuthenticationCustomPort;
				StatisticsCustomPort = set.StatisticsCustomPort;
				QuotaCustomPort = set.QuotaCustomPort;


				PrintReleaseCustomPort = set.PrintReleaseCustomPort;

				EnableOxpdUtilsLogging = set.EnableOxpdUtilsLogging;

				CardReaderOverride = set.CardReaderOverride;

				CardReaderVid = set.CardReaderVid;
				CardReaderPid = set.CardReaderPid;

				MinFirmwareVersion = set.MinFirmwareVersion;
				SecureOnlyPrint = set.SecureOnlyPrint;
				// Only a missing element is caught here; an empty string passes through and later
				// gives an empty first part, which the number conversion in the validator rejects.
				if (MinFirmwareVersion == null)
				{
					MinFirmwareVersion = MIN_HP_FW_VERSION;
					addminfwversion = true;
				}
			}
			catch (Exception)
			{

				// These values match the defaults file except that accessories also get port 4321,
				// while CreateDefaultHpSettingsFile leaves accessories unset.
				UseAccessoriesCustomPort = true;
				AccessoriesCustomPort = 4321;
				UseAuthorizationCustomPort = true;
				AuthorizationCustomPort = 4321;
				UseAuthenticationCustomPort = true;
				AuthenticationCustomPort = 4321;
				UseStatisticsCustomPort = true;
				StatisticsCustomPort = 4321;
				UseQuotaCustomPort = true;
				QuotaCustomPort = 4321;
				UsePrintReleaseCustomPort = true;
				PrintReleaseCustomPort = 8081;
				EnableOxpdUtilsLogging = true;
				CardReaderOverride = false;
				CardReaderVid = 1008;
				CardReaderPid = 69;
				MinFirmwareVersion = MIN_HP_FW_VERSION;
			}
			finally
			{
				if (stream != null)
					stream.Dispose();

				// Runs after the stream is disposed, because the same path is deleted and
				// rewritten here and an open handle would block that.
				if (addminfwversion)
				{
					// Deleting first means a failure while writing leaves no file, and the next
					// load recreates the defaults.
					if (File.Exists(_hpSettingsPath))
					{
						File.Delete(_hpSettingsPath);
					}

					var reader = new XmlSerializer(typeof(HpSettings));
					StringWriter tw = new StringWriter();
					XmlWriterSettings settings = new XmlWriterSettings();
					// Same output shape as CreateDefaultHpSettingsFile, except this one is
					// indented.
					settings.OmitXmlDeclaration = true;
					settings.Indent = true;
					XmlWriter writer = XmlWriter.Create(tw, settings);
					reader.Serialize(writer, this);

					string xmlString = tw.ToString();
					File.WriteAllText(_hpSettingsPath, xmlString);
				}
			}
		}

		/// <summary>
		/// Sets the HP settings file path.
		/// </summary>
		/// <exception cref="System.IO.FileNotFoundException">Cannot find HP Settings!</exception>
		private void SetHpSettingsFilePath()
		{
			//Firstly check if the path is already set
			if (string.IsNullOrEmpty(_hpSettingsPath))
			{
				//Get file path based on operating system
				_hpSettingsPath = GetHpSettingsPath();
			}

			//If the file does not exist then create default settings file
			if (!File.Exists(_hpSettingsPath))
			{
				CreateDefaultHpSettingsFile();
			}

			// Checked again because creating the defaults can fail to produce a file; the
			// exception then sends InitializeHpSettings into its catch defaults.
			if (!File.Exists(_hpSettingsPath))
			{
				throw new FileNotFoundException(GlobalResource.ERROR_GETTING_HP_SETTINGS);
			}
		}

		/// <summary>
		/// Gets the hp settings path.
		/// </summary>
		/// <returns>HP settings string</returns>
		private string GetHpSettingsPath()
		{
			return AppDataLocator.GetFile(Vendor.HP, @"HpSettings.xml");
		}

		/// <summary>
		/// Creates the default hp settings file.
		/// </summary>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission. </exception>
		/// <exception cref="System.ArgumentException">
		/// path is a zero-length string, contains only white space, or contains one or more invalid
		/// characters. You can query for invalid characters by using the <see cref="M:System.IO.Path.GetInvalidPathChars" />
		/// method.
		/// </exception>
		/// <exception cref="System.ArgumentNullException">path is null.</exception>
		/// <exception cref="System.IO.PathTooLongException">
		/// The specified path, file name, or both exceed the system-defined maximum length. For
		/// example, on Windows-based platforms, paths must be less than 248 characters, and file names
		/// must be less than 260 characters.
		/// </exception>
		/// <exception cref="System.UnauthorizedAccessException">path specified a file that is read-only.
		/// -or-
		/// This operation is not supported on the current platform.
		/// -or-
		/// path specified a directory.
		/// -or-
		/// The caller does not have the required permission. </exception>
		private void CreateDefaultHpSettingsFile()
		{
			// Reached only when the file is missing, so this delete only matters if the file
			// appears in between.
			if (File.Exists(_hpSettingsPath))
			{
				File.Delete(_hpSettingsPath);
			}

			// The accessories port is left at false and 0, and SecureOnlyPrint is left null.
			HpSettings hpSettings = new HpSettings()
			{
				UseAuthorizationCustomPort = true,
				AuthorizationCustomPort = 4321,
				UseAuthenticationCustomPort = true,
				AuthenticationCustomPort = 4321,
				UseStatisticsCustomPort = true,
				StatisticsCustomPort = 4321,
				UseQuotaCustomPort = true,
				QuotaCustomPort = 4321,
				UsePrintReleaseCustomPort = true,
				PrintReleaseCustomPort = 8081,
				EnableOxpdUtilsLogging = true,
				CardReaderOverride = false,
				CardReaderVid = 1008,
				CardReaderPid = 69,
				MinFirmwareVersion = MIN_HP_FW_VERSION
			};

			var reader = new XmlSerializer(typeof(HpSettings));
			StringWriter tw = new StringWriter();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;

			XmlWriter writer = XmlWriter.Create(tw, settings);
			reader.Serialize(writer, hpSettings);

			string xmlString = tw.ToString();
			File.WriteAllText(_hpSettingsPath, xmlString);
		}

	}
}
