using System.Linq;
using System.Text;
using Mps.Client.Mfp.Hp.AccessoriesService.Implementation.Common_Card_Reader_Classes;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;
using OXPd.Service.Accessories;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	/// <summary>
	/// MFP24 readers send their ASCII frames in the report data (zero padded, ended by a carriage
	/// return); other readers are keyboards whose reports carry the modifier keys in byte 0 and a
	/// key usage code in byte 2.
	/// </summary>
	public class UsbUnwrapper : IUsbUnwrapper
	{
		private readonly IMfp24ReaderDetector _mfp24ReaderDetector;

		public UsbUnwrapper(IMfp24ReaderDetector mfp24ReaderDetector)
		{
			_mfp24ReaderDetector = mfp24ReaderDetector;
		}

		public string RemoveUsbWrapper(HidReport[] rpts, int vendorId, int productId)
		{
			if (rpts == null || rpts.Length == 0)
			{
				return string.Empty;
			}
			if (_mfp24ReaderDetector.IsMfp24Reader(vendorId, productId))
			{
				var hex = string.Concat(rpts.Select(CCR_Reader.convertCmdResponseHex));
				return new CCRDataConverter().hexToAscii(hex);
			}
			var sb = new StringBuilder();
			foreach (var report in rpts.Where(r => r.data != null && r.data.Length > 2))
			{
				var key = KeyUsageToChar(report.data[0], report.data[2]);
				if (key.HasValue)
				{
					sb.Append(key.Value);
				}
			}
			return sb.ToString();
		}

		private static char? KeyUsageToChar(byte modifiers, byte usage)
		{
			// Left (0x02) or right (0x20) Shift.
			var shift = (modifiers & 0x22) != 0;
			if (usage >= 0x04 && usage <= 0x1D) return (char)((shift ? 'A' : 'a') + usage - 0x04);
			if (usage >= 0x1E && usage <= 0x27) return (shift ? "!@#$%^&*()" : "1234567890")[usage - 0x1E];
			if (usage == 0x28) return '\r';
			return null;
		}
	}
}
