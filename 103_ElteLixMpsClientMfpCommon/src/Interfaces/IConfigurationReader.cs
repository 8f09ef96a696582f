namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IConfigurationReader
	{
		/// <summary>
		/// Value of a setting in a configuration section; empty when the section or setting is missing.
		/// </summary>
		string GetSetting(string section, string key);
	}
}
