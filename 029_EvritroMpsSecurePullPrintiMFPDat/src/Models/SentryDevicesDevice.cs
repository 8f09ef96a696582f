/*
 * Describes one collected device: SNMP settings, identity such as make, model, serial number and
 * MAC, names and addresses, descriptions, firmware and the time it was read.
 */
using System;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
	public class Device
	{
		public SnmpSettings SnmpSettings { get; set; }
		/// <summary>
		/// Nullable flags leave errors and color support unknown when they are not reported.
		/// </summary>
		public bool? ErrorsEncountered { get; set; }
		public string CollectionProfile { get; set; }
		public bool? ColorSupported { get; set; }
		public string SystemLocation { get; set; }
		public string Location { get; set; }
		public string SystemDescription { get; set; }
		public string SystemName { get; set; }
		public string DeviceDescription { get; set; }
		public string FirmwareVersion { get; set; }
		public string AssetNumber { get; set; }
		public string SerialNumber { get; set; }
		public string Model { get; set; }
		public string Make { get; set; }
		public string MacAddress { get; set; }
		public string Hostname { get; set; }
		public string IPAddress { get; set; }
		/// <summary>
		/// ReadTime is not nullable, so an unset value is DateTime.MinValue.
		/// </summary>
		public DateTime ReadTime { get; set; }
		public string DeviceChecksum { get; set; }
		public string AssetGuid { get; set; }
		public string Identifier { get; set; }
		public string IppUrl { get; set; }
	}

	public class SnmpSettings
	{
		public string Community { get; set; }
		/// <summary>
		/// Port reads 0 when not set.
		/// </summary>
		public int Port { get; set; }
		public string ConfigurationGuid { get; set; }
	}
}
