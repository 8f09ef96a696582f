namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IDeploymentEnvironment
	{
		string DeploymentServiceAddress { get; }

		/// <summary>Folder of the chromedriver the EWS browsers start (empty: Selenium's own lookup).</summary>
		string ChromeDriverPath { get; }
	}
}
