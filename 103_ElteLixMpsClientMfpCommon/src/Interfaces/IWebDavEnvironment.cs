namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	public interface IWebDavEnvironment
	{
		string WebDavBaseUrl { get; }

		string WebDavPath { get; }
	}
}
