/*
 * Holds the per-device data a session carries: vendor, asset id, authentication workflows, MAC
 * address and attestation token. Only the asset id is set by the constructor; the other members
 * start at their defaults.
 */
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class DeviceInformation : IDeviceInformation
	{
		public ElteLix.Mps.Client.Mfp.Constants.Vendor Vendor { get; set; }
		public Guid AssetId { get; set; }

		public IAuthenticationWorkflows AuthWorkflows { get; set; }

	    public string MACAddress { get; set; }
        public string AttestationToken { get; set; }

		public DeviceInformation(Guid assetId)
		{
			AssetId = assetId;
		}
	}
}
