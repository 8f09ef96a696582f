/*
 * Detects whether the machine's fully qualified domain name differs from the one saved on disk.
 * The constructor resolves the data folder and creates it if needed. It then either loads the
 * saved XML snapshot and compares it with a fresh DNS query or, on first run, writes the current
 * snapshot. File and DNS errors are logged rather than thrown, and the properties keep whatever
 * was set before the failure.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml;
using System.Xml.Serialization;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	/// <summary>
	/// Single responsibility is to check if the fully qualified domain name has changed.
	/// </summary>
	public class LocalEnvironmentAgent : ILocalEnvironmentAgent 
	{
		private readonly ILogProvider _logger;
		/// <summary>
		/// Gets a trailing backslash during validation, so FileName is appended directly to build
		/// the file path.
		/// </summary>
		private string _localEnvironmentDataFolder;

		/// <summary>
		/// Saved hostname/ fqdn etc...
		/// </summary>
		public ILocalEnvironment SavedLocalEnvironment { get; set; }
		/// <summary>
		/// Up-to-date machine hostname, fqdn and domain name
		/// </summary>
		public ILocalEnvironment CurrentLocalEnvironment { get; set; } 
		/// <summary>
		/// True if the fully qualified domain name is different chmpared to the one on disk.
		/// </summary>
		public bool FqdnHasChanged { get; set; }

		/// <summary>
		/// The name of the file persisted to disk with the hostname, fqdn and domain name
		/// </summary>
		public string FileName { get; } = "SavedLocalEnvironment.xml";

		public LocalEnvironmentAgent(ILogProvider logger, IConfigurationReader configReader, string localEnvironmentDataFolder = null)
		{
			_logger = logger;
			// An explicit folder argument wins. Otherwise the appdataLocation setting under
			// generalSettings is used, which is an empty string when that setting is missing.
			if (string.IsNullOrWhiteSpace(localEnvironmentDataFolder))
			{
				localEnvironmentDataFolder = configReader.GetSetting("generalSettings", "appdataLocation");
			}

			_localEnvironmentDataFolder = localEnvironmentDataFolder;
			ValidateLocalEnvironmentFolder();
			InitializeLocalEnvironment();
		}

		private void ValidateLocalEnvironmentFolder()
		{
			try
			{
				// Example: "C:\Data" becomes "C:\Data\", so the file path becomes
				// "C:\Data\SavedLocalEnvironment.xml"; an empty folder becomes a lone backslash.
				if (!_localEnvironmentDataFolder.EndsWith(@"\"))
				{
					_localEnvironmentDataFolder += @"\";
				}

				if (!Directory.Exists(_localEnvironmentDataFolder))
				{
					Directory.CreateDirectory(_localEnvironmentDataFolder);
				}
			}
			catch (Exception ex)
			{
				_logger.Runtime.LogError(Vendor.Default, ex, $"LocalEnvironmentAgent.ValidateLocalEnvironmentFolder() ensuring {_localEnvironmentDataFolder} exists.");
			}
		}

		/// <summary>
		/// Overwrites the saved file with a fresh host query and returns false if that fails;
		/// SavedLocalEnvironment and FqdnHasChanged keep their values from construction.
		/// </summary>
		public bool ResetSavedFqdn()
		{
			return SaveLocalEnvironmentToDisk();
		}

		private void InitializeLocalEnvironment()
		{
			FileStream fileStream = null;
			try
			{
				// On first run no file exists, so the current environment is written out,
				// FqdnHasChanged stays false and SavedLocalEnvironment stays null.
				if (File.Exists(_localEnvironmentDataFolder + FileName))
				{
					var serializer = new XmlSerializer(typeof(LocalEnvironment));
					fileStream = new FileStream(_localEnvironmentDataFolder + FileName, FileMode.Open);
					SavedLocalEnvironment = (LocalEnvironment)serializer.Deserialize(fileStream);
					CurrentLocalEnvironment = QueryHostForLocalEnvironment();
					// Ordinal, case-sensitive comparison: "PC1.corp.local" against
					// "pc1.corp.local" counts as a change.
					FqdnHasChanged = CurrentLocalEnvironment.FullyQualifiedDomainName != SavedLocalEnvironment.FullyQualifiedDomainName;

					if (FqdnHasChanged)
					{
						_logger.Runtime.LogError(Vendor.Default, "LocalEnvironmentAgent.InitializeLocalEnvironment() WARNING - Fully qualified domain name has changed: " + SavedLocalEnvironment.FullyQualifiedDomainName + " => " + CurrentLocalEnvironment.FullyQualifiedDomainName);
					}
				}
				else
				{
					SaveLocalEnvironmentToDisk();
				}
			}
			catch (Exception ex)
			{
				_logger.Runtime.LogError(Vendor.Default, ex, "LocalEnvironmentAgent.InitializeLocalEnvironment() There was an issue reading SavedLocalEnvironment.xml");
			}
			finally
			{
				fileStream?.Dispose();
			}
		}

		private bool SaveLocalEnvironmentToDisk()
		{
			try
			{

				CurrentLocalEnvironment = QueryHostForLocalEnvironment();

				if (CurrentLocalEnvironment != null)
				{
					var serializer = new XmlSerializer(typeof(LocalEnvironment));
					var stringWriter = new StringWriter();
					// Serializes to a string with no XML declaration, then writes the file in one
					// call, replacing any earlier snapshot.
					var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
					XmlWriter writer = XmlWriter.Create(stringWriter, settings);
					serializer.Serialize(writer, CurrentLocalEnvironment);
					var xml = stringWriter.ToString();

					File.WriteAllText(_localEnvironmentDataFolder + FileName, xml);
				}
			}
			catch (Exception ex)
			{
				_logger.Runtime.LogError(Vendor.Default, ex, "LocalEnvironmentAgent.SaveLocalEnvironmentToDisk() There was an issue getting the fqdn");
				return false;
			}
			return true;
		}

		private LocalEnvironment QueryHostForLocalEnvironment()
		{
			var hostEnvironment = new LocalEnvironment();
			try
			{
				var domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
				var hostname = Dns.GetHostName();
				hostEnvironment.Hostname = hostname;

				// Off a domain, DomainName keeps the empty or null value from the query and the
				// FQDN is just the hostname.
				if (string.IsNullOrEmpty(domainName))
				{
					_logger.Runtime.LogError(Vendor.Default, "LocalEnvironmentAgent.QueryHostForLocalEnvironment() Hosting machine is not on the domain.");
				}
				else
				{
					//Ensure the hostname ends with the domain name (there are some host machines such as a single instance of windows 7 that just assume the domain)
					domainName = "." + domainName;
					// Example: hostname "pc1" with domain "corp.local" gives DomainName
					// ".corp.local" and FQDN "pc1.corp.local"; "pc1.corp.local" as hostname stays
					// unchanged.
					if (!hostname.EndsWith(domainName))
					{
						hostname += domainName;
					}
				}

				hostEnvironment.DomainName = domainName;
				hostEnvironment.FullyQualifiedDomainName = hostname;
			}

			catch (Exception ex)
			{
				_logger.Runtime.LogError(Vendor.Default, ex, "LocalEnvironmentAgent.QueryHostForLocalEnvironment() There was an issue getting the fqdn");
			}
			// Returned even after an exception, so callers may get an object with some or all
			// fields null.
			return hostEnvironment;
		}
	}
}
