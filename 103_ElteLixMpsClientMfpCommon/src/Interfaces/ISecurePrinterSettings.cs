namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// The secure-printer settings service (005's SppSettingsService is registered under it).
	/// </summary>
	public interface ISecurePrinterSettings
	{
	}
}
