/*
 * Instance wrapper over the static configuration lookup; a missing section or key yields an empty
 * string.
 */
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Common.Implementation
{
	public class ConfigurationReader : IConfigurationReader
	{
		public string GetSetting(string section, string key)
		{
			return ConfigurationManager.GetSetting(section, key);
		}
	}
}
