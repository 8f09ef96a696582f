/*
 * Holds the identity and platform details of one device within a session. Only the asset id is set
 * at construction, so the vendor, workflows, MAC address and token start unset.
 */
using System;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Evritro.Mfp.Services.Lib.Session
{
    public class DeviceInformation : IDeviceInformation
    {
        public Vendor Vendor { get; set; }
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
