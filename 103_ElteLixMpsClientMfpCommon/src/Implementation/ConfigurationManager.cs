/*
 * Reads and writes settings in the running executable's .config file through System.Configuration.
 * Reads use the cached section lookup. Writes and encryption changes open the exe configuration,
 * change it and save it, and SetSetting then refreshes the section so a later GetSetting sees the
 * new value.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	internal class ConfigurationManager
	{
		/// <summary>
		/// The section is cast to NameValueCollection, so a section declared with another handler
		/// type throws InvalidCastException; a missing section yields null.
		/// </summary>
		public static NameValueCollection GetConfigurationSection(string section)
		{
			return (NameValueCollection)System.Configuration.ConfigurationManager.GetSection(section);
		}

		public static string GetSetting(string section, string key)
		{
			var value = string.Empty;
			var config = GetConfigurationSection(section);
			// A missing section or key gives an empty string, never null, so callers cannot tell
			// an absent key from an empty value.
			if (config != null && config[key] != null)
			{
				value = config[key];
			}

			return value;
		}

		public static void SetSetting(string sectionName, string key, string value, string virtualPath)
		{
			Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			ConfigurationSection section = config.Sections[sectionName];
			if (section == null)
			{
				section = new AppSettingsSection();
				config.Sections.Add(sectionName, section);
			}

			// When the named section exists but is not an appSettings section, no value is
			// written, yet the file is still saved below.
			AppSettingsSection appSettings = section as AppSettingsSection;
			if (appSettings != null)
			{
				KeyValueConfigurationElement existing = appSettings.Settings[key];
				if (existing == null)
				{
					appSettings.Settings.Add(new KeyValueConfigurationElement(key, value));
				}
				else
				{
					existing.Value = value;
				}
			}

			config.Save();
			System.Configuration.ConfigurationManager.RefreshSection(sectionName);
		}

		public static void SetSetting(string sectionName, string key, string value)
		{
			SetSetting(sectionName, key, value, "~");
		}

		public static void EncryptSection(string sectionName)
		{
			EncryptSection(sectionName, "~");
		}

		public static void EncryptSection(string sectionName, string virtualPath)
		{
			var exeConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			var protectionConfig = exeConfig.Sections["configProtectedData"] as ProtectedConfigurationSection;
			// The first provider declared under configProtectedData is used; when none is
			// declared, the RSA provider is used.
			var encryptionProvider = protectionConfig != null && protectionConfig.Providers.Count > 0 ? protectionConfig.Providers[0].Name : "RsaProtectedConfigurationProvider";
			// A section name not present in the file makes the lookup null and this call throws.
			exeConfig.Sections[sectionName].SectionInformation.ProtectSection(encryptionProvider);
			exeConfig.Save();
		}

		public static void RemoveSectionEncryption(string sectionName)
		{
			RemoveSectionEncryption(sectionName, "~");
		}

		public static void RemoveSectionEncryption(string sectionName, string virtualPath)
		{
			var exeConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			exeConfig.Sections[sectionName].SectionInformation.UnprotectSection();
			exeConfig.Save();
		}
	}
}
