using System;
using System.Threading.Tasks;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// SRS Settings Interface
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        /// Get Customer Secure Release Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="assetId">Optional Asset Id to include device (IMFP 2.5) settings</param>
        /// <returns>Secure Release Settings</returns>
        Task<SecureReleaseSettings> GetSecureReleaseSettings(Guid customerId, Guid? assetId = null);

        /// <summary>
        /// Get Customer Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="assetId">Optional Asset Id to include device (IMFP 2.5) settings</param>
        /// <returns>Customer Settings</returns>
        Task<CustomerSettings> GetSettings(Guid customerId, Guid? assetId = null);

        /// <summary>
        /// Update Customer Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="settings">Customer settings</param>
        /// <returns>Task Response</returns>
        Task UpdateSecureReleaseSettings(Guid customerId, BaseSecureReleaseSettings settings);

        /// <summary>
        /// Update Customer Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="settings">Customer settings</param>
        /// <returns>Task Response</returns>
        Task UpdateSettings(Guid customerId, BaseCustomerSettings settings);

        /// <summary>
        /// Delete All Customer Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <returns>Task Response</returns>
        /// <remarks>This method is expected to be called by the Deprovisioning Service.</remarks>
        Task DeleteCustomerSettings(Guid customerId);

        /// <summary>
        /// Update IMFP 2.5 (IWA) settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="request">The request</param>
        /// <returns>Task Response</returns>
        Task UpdateIMFPSettings(Guid customerId, BaseIMFPSettings request);

        /// <summary>
        /// Update Scan To Fax Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="request">The scan to fax update request</param>
        /// <returns>Task Response</returns>
        Task UpdateScanToFaxSettings(Guid customerId, ScanToFaxSettingsUpdateRequest request);

        /// <summary>
        /// Get Login Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <returns>Login Settings</returns>
        Task<LoginSettings> GetLoginSettings(Guid customerId);

        /// <summary> 
        /// Get QR Code Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <returns>QR Code Settings</returns>
        Task<QrCodeSettings> GetQrCodeSettings(Guid customerId);

        /// <summary>
        /// Enable or disable Card Registration.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enable/false for disable</param>
        /// <returns>Task Response</returns>
        Task DisableCardRegistration(Guid customerId, bool value);

        /// <summary>
        /// Enable or disable Cloud Site Service.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enable/false for disable</param>
        /// <returns>Task Response</returns>
        Task UpdateCloudSiteService(Guid customerId, bool value);

        /// <summary>
        /// Update Authentication Provider.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="request">Authentication Provider request</param>
        /// <returns>Task Response</returns>
        Task UpdateAuthenticationProvider(Guid customerId, AuthenticationProviderUpdateRequest request);

        /// <summary>
        /// Update Card Email Verification.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enable/false for disable</param>
        /// <returns>Task Response</returns>
        Task UpdateCardEmailVerification(Guid customerId, bool value);

        /// <summary>
        /// Update Content Analyzer Integration.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="enabled">Enable/Null Disable</param>
        /// <returns>Task Response</returns>
        Task UpdateContentAnalyzerIntegration(Guid customerId, bool? enabled = null);

        /// <summary>
        /// Update Customer Theme.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="request">Theme request</param>
        /// <returns>Task Response</returns>
        Task UpdateCustomerTheme(Guid customerId, ThemeSetting request);

        /// <summary>
        /// Update Email Authentication Type.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enable/false for disable/null for default</param>
        /// <returns>Task Response</returns>
        Task UpdateEmailAuthType(Guid customerId, bool? value);

        /// <summary>
        /// Update Login Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="request">The request</param>
        /// <returns>The Login Settings</returns>
        Task<LoginSettings> UpdateLoginSettings(Guid customerId, LoginSettingsUpdateRequest request);

        /// <summary>
        /// Update Open Id Connect Configuration Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="request">The request</param>
        /// <returns>Task Response</returns>
        Task UpdateOpenIdConnectionConfiguration(Guid customerId, OpenIdConnectionConfigurationOverride request);

        /// <summary>
        /// Update QR Code Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="settings">QR Code settings</param>
        /// <returns>Task Response</returns>
        Task UpdateQrCodeSettings(Guid customerId, QrCodeSettings settings);

        /// <summary>
        /// Update Release Type.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="releaseType">Release Type</param>
        /// <returns>Task Response</returns>
        Task UpdateReleaseType(Guid customerId, ReleaseType releaseType);

        /// <summary>
        /// Update Pin Code Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="pinCodeSettings">Pin Code settings</param>
        /// <returns>Task Response</returns>
        Task UpdatePinCodeSettings(Guid customerId, PinCodeSettings pinCodeSettings);

        /// <summary>
        /// Update Touchless Print Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="touchlessPrintSettings">Touchless Print Settings</param>
        /// <returns>Task Response</returns>
        Task UpdateTouchlessPrintSettings(Guid customerId, TouchlessPrintSettings touchlessPrintSettings);

        /// <summary>
        /// Update Secure Print Failover Allowed.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enable/false for disable</param>
        /// <returns>Task Response</returns>
        Task UpdateSecurePrintFailoverAllowed(Guid customerId, bool value);

        /// <summary>
        /// Update User Scope Token Required.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enable/false for disable</param>
        /// <returns>Task Response</returns>
        Task UpdateUserScopeTokenRequired(Guid customerId, bool value);

        /// <summary>
        /// Update Add Local Direct Printer.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enable/false for disable</param>
        /// <returns>Task Response</returns>
        Task UpdateAddLocalDirectPrinter(Guid customerId, bool value);

        /// <summary>
        /// Update Msup Document Proxy.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">Msup Document Proxy value</param>
        /// <returns>Task Response</returns>
        Task UpdateMsupDocumentProxy(Guid customerId, string value);

        /// <summary>
        /// Delete Msup Document Proxy.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <returns>Task Response</returns>
        Task DeleteMsupDocumentProxy(Guid customerId);

        /// <summary>
        /// Update Secure Print Failover Forced.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enabled/false for disabled</param>
        /// <returns>Task Response</returns>
        Task UpdateSecurePrintFailoverForced(Guid customerId, bool value);

        /// <summary>
        /// Update Strict IPPS Delivery.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="value">value true for enabled/false for disabled</param>
        /// <returns>Task Response</returns>
        Task UpdateStrictIppsDelivery(Guid customerId, bool value);

        /// <summary>
        /// Update Guest Print Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="guestPrintSettings">Guest Print Settings</param>
        /// <returns>Task Response</returns>
        Task UpdateGuestPrintSettings(Guid customerId, GuestPrintSettings guestPrintSettings);

        /// <summary>
        /// Update IMFP Deployment Settings.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="settings">IMFP deployment settings</param>
        /// <returns>Task Response</returns>
        Task UpdateImfpDeploymentSettings(Guid customerId, IMFPDeploymentSettings settings);

        /// <summary>
        /// Update the user portal enabled setting.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="enabled">Whether to enable user portal access.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task UpdateUserPortalSettings(Guid customerId, bool enabled);

        /// <summary>
        /// Update the billing account enabled setting.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="enabled">Whether to enable billing account access.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task UpdateBillingAccountSettings(Guid customerId, bool enabled);

        /// <summary>
        /// Update the direct print cloud enabled setting.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="enabled">Whether to enable direct print cloud functionality.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task UpdateDirectPrintCloudEnabled(Guid customerId, bool enabled);

        /// <summary>
        /// Get the pull printing configuration value.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <returns>True if pull printing is enabled for the customer implementation, otherwise false.</returns>
        Task<bool> GetEnablePullPrint(Guid customerId);

        /// <summary>
        /// Update MFP 2.4 Card Decode Configs.
        /// </summary>
        /// <param name="customerId">Customer Id</param>
        /// <param name="request">The request</param>
        /// <returns>Task Response</returns>
        Task UpdateMfp24CardDecodeConfigs(Guid customerId, UpdateMfp24CardDecodeConfigsRequest request);
    }
}
