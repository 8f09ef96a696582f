/*
 * A single-method service that CloudConnector makes callable by the server over JSON-RPC.
 */
namespace Mps.Client.Mfp.CloudConnector.Interfaces
{
	public interface ISecureSettingsChangeWatcherServiceHost
	{
		void NotifySettingsChanged();
	}
}
