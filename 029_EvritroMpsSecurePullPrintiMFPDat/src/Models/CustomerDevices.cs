/*
 * Groups a list of collected devices with customer, tenant group and agent ids held as strings,
 * plus event and collection details.
 */
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
	public class CustomerDevices
	{
		public ExtendedDevices Devices { get; set; }
		public string CustomerGuid { get; set; }
		public string TenantGroupGuid { get; set; }
		public string AgentGuid { get; set; }
		public string EventType { get; set; }
		public string ExternalReference { get; set; }
		public string CollectedBy { get; set; }
	}
}
