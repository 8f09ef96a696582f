using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	/// <summary>
	/// An MFP24 reader is one of the OEM card reader accessories (vendor 0x0C27).
	/// </summary>
	public class Mfp24ReaderDetector : IMfp24ReaderDetector
	{
		private const int OemReaderVendorId = 0x0C27;

		public bool IsMfp24Reader(int vendorId, int productId)
		{
			return vendorId == OemReaderVendorId &&
				(productId == ProductIdsAccessories.MFD_OEM_Enclosure_Accessories
				 || productId == ProductIdsAccessories.MFD_OEM_Small_Enclosure_Accessories
				 || productId == ProductIdsAccessories.MFD_OEM_EMV_Contactless_Card_Accessories);
		}
	}
}
