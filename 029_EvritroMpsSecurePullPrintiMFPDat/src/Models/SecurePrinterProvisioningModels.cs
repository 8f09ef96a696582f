using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Identifies the printer by MAC address or IPv4 address. Unknown JSON members are kept in
    /// AdditionalData.
    /// </summary>
    public class SecurePrinterProvisioningAttachSentryRequest
    {
        /// <summary>
        /// The mac address of the printer.
        /// The mac address identifies the printer.
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// The IP address of the printer if AMP is on.
        /// The IPv4 address may also be used to identify the printer.
        /// </summary>
        public string NetworkAddress { get; set; }

        [Newtonsoft.Json.JsonExtensionData]
        internal IDictionary<string, Newtonsoft.Json.Linq.JToken> AdditionalData
        {
            get;
            set;
        }
    }

    public class SecurePrinterProvisioningAttachSentryResponse
    {
        /// <summary>
        /// Null when no asset was attached.
        /// </summary>
        public Guid? AssetId { get; set; }
    }

    public class SecurePrinterProvisioningDeleteSecureMfpResponse
    {
    }

    public class SecurePrinterProvisioningDetachSentryRequest
    {
    }

    public class SecurePrinterProvisioningDetachSentryResponse
    {
    }

    public class SecurePrinterProvisioningPostAssetRequest
    {
        public string IPv4Address { get; set; }

        public string MacAddress { get; set; }

        public string SerialNumber { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }
    }

    public class SecurePrinterProvisioningPostAssetResponse
    {
        /// <summary>
        /// The asset ID of the created or updated asset.
        /// </summary>
        public Guid AssetId { get; set; }

        /// <summary>
        /// If <see cref="SecurePrinterProvisioningPostAssetRequest.IPv4Address"/> is set in the request,
        /// <see cref="Token"/> will be a client access token to access the API if and when AMP
        /// is enabled and a different IP is assigned.
        /// </summary>
        public string Token { get; set; }
    }

    public class SecurePrinterProvisioningPostSecureMfpRequest
    {
        /// <summary>
        /// The asset id of the MFP.
        /// </summary>
        public Guid AssetId { get; set; }

        /// <summary>
        /// Authentication method(s) enabled on this printer.
        /// </summary>
        public SecureMfpUserAuthenticationEnabled UserAuthenticationEnabled { get; set; }

        /// <summary>
        /// Credentials for logging into the MFP (local admin account).
        /// </summary>
        public SecureMfpAdminCredentials AdminCredentials { get; set; }

        /// <summary>
        /// True/false to indicate a device has duplex capabilities.
        /// </summary>
        public bool DuplexSupported { get; set; }

        /// <summary>
        /// Either NClient or Native tool.
        /// </summary>
        public ProvisioningToolInfo ProvisioningToolInfo { get; set; }
    }

    public class SecurePrinterProvisioningPostSecureMfpResponse
    {
    }
}
