using System;
using System.Threading.Tasks;

namespace ElteLix.Mps.Client.Mfp.Interfaces
{
	/// <summary>
	/// The secure-printer settings service (005's SppSettingsService is registered under it).
	/// </summary>
	public interface ISecurePrinterSettings
	{
		/// <summary>
		/// Whether the device profile of the asset allows secure printing only (083 asks without an asset).
		/// </summary>
		Task<bool> GetSecurePrintOnlyAsync(Guid customerId, Guid assetId = default(Guid));
	}
}
