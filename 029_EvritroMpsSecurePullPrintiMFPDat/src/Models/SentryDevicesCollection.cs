/*
 * A named list of devices, each wrapping a raw device record.
 */
using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
	public class ExtendedDevices : List<ExtendedDevice>
	{

	}
	public class ExtendedDevice
	{
		public Device RawDevice { get; set; }
	}
}
