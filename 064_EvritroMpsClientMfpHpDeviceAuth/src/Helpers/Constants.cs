/*
 * Shared string constants. ServiceName, AuthorizationSuccess and VendorName are the metric
 * arguments AuthorizationResult passes to its counter; the rest are the metric names, GUID-text
 * ids, header keys and key names used across the component.
 */
namespace Evritro.MpsClientMfpHpDeviceAuth.Helpers
{
    public class Constants
    {
        /// <summary>
        /// Same text as the path segment HpPermissionsWebEnvironment builds from its own literal.
        /// </summary>
        public const string Component = "permissions";
        public const string VendorName = "HP";
        public const string ServiceName = "MpsClientMfpHost";
        public const string AuthenticationSuccess = "AuthenticationSuccess";
        public const string AuthenticationTimeMillis = "AuthenticationTimeMillis";
        public const string KioskLoginSuccess = "KioskLoginSuccess";
        public const string KioskLoginTimeMillis = "KioskLoginTimeMillis";
        public const string AuthorizationSuccess = "AuthorizationSuccess";
        /// <summary>
        /// Fixed GUID strings. Compare them as text exactly as written.
        /// </summary>
        public const string CopyId = "cedab422-33b3-4638-b6a1-604e54525215";
        public const string ColorCopyId = "8a31ba78-dd0d-11d9-83a3-00306e2bb999";
        public const string ColorPrintId = "68bccf58-bfd7-422e-9788-29a36dc061cd";
        public const string ScanToEmailId = "b8460c9e-43c8-4290-a0f8-8ce450867f09";
        public const string ScanDigitalSendId = "2565f335-e4ad-4cde-966d-30d9f3f1999f";
        public const string ScanToUsbId = "09866970-7133-404f-bb20-440b9148e8e2";
        public const string ScanToJobStorageId = "d6c8dbb4-0cea-4147-b8a7-0cffd9c3ca90";
        public const string ScanToNetworkFolderId = "65acca51-619d-4e29-b1d0-6414e52f908b";
        public const string RemoteScanRequestId = "573619b2-7527-48b7-9ef7-ea0dcca519b5";
        public const string ScanToSharePoint = "a3d696df-b7ff-4d3d-9969-5cd7f18c0c92";
        public const string FaxId1 = "965dabb4-8d1a-42df-943a-74c368a4c144";
        public const string FaxId2 = "44aa632b-cfa3-4c10-8cab-697a9bef610b";
        /// <summary>
        /// HTTP header names that carry the asset, customer and attestation values.
        /// </summary>
        public const string AssetIdHeaderKey = "X-Evritro-AssetId";
        public const string CustomerIdHeaderKey = "X-Evritro-CustomerId";
        public const string AttestationTokenHeaderKey = "X-Evritro-AttestationToken";
        /// <summary>
        /// Lowercase key names, separate from the header names above.
        /// </summary>
        public const string AssetIdKey = "assetid";
        public const string UserIdKey = "userid";
    }
}
