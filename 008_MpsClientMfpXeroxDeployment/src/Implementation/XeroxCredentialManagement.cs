/*
 * Finds a working admin login for a Xerox device. It first tries the credentials given in the
 * request, then each stored credential for the device. A credential passes only if a
 * NetworkConfigClient proxy call succeeds over the device's HTTP/HTTPS ports and an SNMPv3 helper
 * can then be built from the device's extra data. When a stored credential passes, it is saved as
 * the preferred one and its extra data replaces the data fetched up front. After the try block,
 * even one that caught an exception, the chosen extra data is passed to PopulateXeroxSettings
 * before the result is returned.
 */
using ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Xerox.Deployment.Interface;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Xerox.Utils.Enum;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Mps.Client.Mfp.Xerox.Utils.Implementation.XeroxSetting;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using System;
using System.Linq;
using Mps.Client.Mfp.Xerox.Deployment.ServiceClient;
using mps.client.mfp.deployment.common.Implementation;

namespace Mps.Client.Mfp.Xerox.Deployment.Implementation
{
    public class XeroxCredentialManagement : IXeroxCredentialManagement
    {
        /// <summary>
        /// Passed to SnmpHelperV3 as its timeout argument.
        /// </summary>
        private const int TIMEOUT = 30000;

        private readonly ILogProvider _logger;
        private readonly ICustomerIdProvider _customerIdProvider;
        private readonly IGlobalSettingsClient _globalSettingsClient;
        private readonly IXeroxSetting _xeroxSetting;
        private readonly ISppDeploymentService _sppDeploymentService;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IXeroxEnvironment _xeroxEnvironment;

        public XeroxCredentialManagement(
            ILogProvider logger,
            IXeroxSetting xeroxSetting,
            ICustomerIdProvider customerIdProvider,
            IGlobalSettingsClient globalSettingsClient,
            ISppDeploymentService sppDeploymentService,
            ISppSettingsService sppSettingsService,
            IXeroxEnvironment xeroxEnvironment
            )
        {
            _logger = logger;
            _xeroxSetting = xeroxSetting;
            _customerIdProvider = customerIdProvider;
            _globalSettingsClient = globalSettingsClient;
            _sppDeploymentService = sppDeploymentService;
            _sppSettingsService = sppSettingsService;
            _xeroxEnvironment = xeroxEnvironment;
        }

        /// <summary>
        /// Check if preferred admin credentials would be working. If this fails, check the other stored admin credentials
        /// </summary>
        public bool IdentifyValidAdminCredentialAsync(IXeroxCredentialDetails credentialDetails, out AdminCredentialValidationResult adminCredentialValidationResult)
        {
            _logger.Deployment.LogVerbose(Vendor.Xerox, $"[XeroxCredentialManagement.IdentifyValidAdminCredentialAsync] is called.");
            // Holds these defaults only if an exception occurs before the first
            // ValidateAdminCredential call assigns it; each call replaces it through its out
            // parameter.
            var failResult = new AdminCredentialValidationResult
            {
                ValidAdminPassword = string.Empty,
                ValidAdminUsername = string.Empty,
                IsValid = false,
                Error = ""
            };
            // Outside the try, so a missing or malformed DeviceId throws to the caller instead of
            // producing a failed result.
            Guid assetId = Guid.Parse(credentialDetails.DeviceId);
            Guid customerId = Guid.Empty;
            // An empty request CustomerId falls back to the provider's customer id.
            if (string.IsNullOrEmpty(credentialDetails.CustomerId))
            {
                customerId = Guid.Parse(_customerIdProvider.CustomerId.ToString());
            }
            else
            {
                customerId = Guid.Parse(credentialDetails.CustomerId);
            }
            bool adminCredsValid = false;
            // Fetched before the try, so its errors also reach the caller; this data is used to
            // check the request's own credentials.
            var xeroxData = GetXeroxExtraDataFromLanraNor(customerId, assetId);

            try
            {
                if (ValidateAdminCredential(
                    credentialDetails.DeviceAddress,
                    credentialDetails.DeviceUsername,
                    credentialDetails.DevicePassword,
                    xeroxData,
                    out failResult))
                {
                    // credentials entered by user is valid
                    _logger.Deployment.LogVerbose(Vendor.Xerox, "[XeroxCredentialManagement.IdentifyValidAdminCredentialAsync] Preferred admin credential is valid.");
                    // The validation result carries no username or password, so they are filled in
                    // here from the credential that passed.
                    failResult.ValidAdminUsername = credentialDetails.DeviceUsername;
                    failResult.ValidAdminPassword = credentialDetails.DevicePassword;
                    adminCredsValid = true;
                }
                else
                {
                    // try the other stored credentials for this device
                    {
                        // Stored credentials are looked up by the vendor's enum name as a string.
                        var creds = _sppDeploymentService.GetPrinterCredentials(customerId, assetId, Vendor.Xerox.ToString());
                        foreach (PrinterCredential printerCredential in creds.PrinterCredentials)
                        {
                            // Entries without extra data or without any password cannot be
                            // checked; only the first password of each entry is ever tried.
                            if (printerCredential.XeroxData == null || printerCredential.Passwords == null || !printerCredential.Passwords.Any())
                            {
                                continue;
                            }
                            // Each failed attempt overwrites failResult, so when nothing passes,
                            // the error reported comes from the last credential tried.
                            if (ValidateAdminCredential(
                                credentialDetails.DeviceAddress,
                                printerCredential.Username,
                                printerCredential.Passwords[0],
                                printerCredential.XeroxData,
                                out failResult))
                            {
                                // found a credential which is valid
                                _logger.Deployment.LogVerbose(Vendor.Xerox, "[XeroxCredentialManagement.IdentifyValidAdminCredentialAsync] New credential identified. Updating preferred credential.");
                                failResult.ValidAdminUsername = printerCredential.Username;
                                failResult.ValidAdminPassword = printerCredential.Passwords[0];
                                adminCredsValid = true;
                                // Saves the working credential as preferred for this customer and
                                // asset.
                                _globalSettingsClient.SetPreferredDeviceCredential(customerId, assetId, printerCredential.Id);
                                adminCredentialValidationResult = failResult;
                                // Switches to the matching credential's extra data, so the
                                // settings populated below describe the ports and SNMP values that
                                // actually worked.
                                xeroxData = printerCredential.XeroxData;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is only logged; the method still populates settings and returns
                // the current flag and result.
                _logger.Deployment.LogError(Vendor.Xerox, exception, "Exception caught in [XeroxCredentialManagement.IdentifyValidAdminCredentialAsync].");
            }
            // Runs whether or not a valid credential was found.
            _xeroxSetting.PopulateXeroxSettings(customerId, assetId, xeroxData);
            adminCredentialValidationResult = failResult;
            return adminCredsValid;
        }

        /// <summary>
        /// Blocks on the async settings call to get stored admin data. When there is no record or
        /// it has no Xerox data, it calls PopulateXeroxSettings with null and then reads the static
        /// XeroxSetting.XeroxExtraData instead.
        /// </summary>
        private XeroxExtraData GetXeroxExtraDataFromLanraNor(Guid customerId, Guid assetId)
        {
            var creds = _sppSettingsService.GetDeviceAdminCredentialsAsync(customerId,
                assetId).GetAwaiter().GetResult();
            XeroxExtraData xeroxData;
            if (creds == null || creds.XeroxData == null)
            {
                _xeroxSetting.PopulateXeroxSettings(customerId, assetId, creds?.XeroxData);
                xeroxData = XeroxSetting.XeroxExtraData;
            }
            else
            {
                xeroxData = creds.XeroxData;
            }

            return xeroxData;
        }

        /// <summary>
        /// Two-stage check: the HTTP proxy call must report valid, and only then is SNMP tried. An
        /// SNMP failure flips IsValid to false and replaces Error with the SNMP configuration
        /// message. xeroxData is dereferenced for its ports, so a null value throws to the caller.
        /// </summary>
        private bool ValidateAdminCredential(string deviceAddress, string deviceAdmin, string devicePass, XeroxExtraData xeroxData, out AdminCredentialValidationResult result)
        {
            // The digest flag comes from the shared settings object, not from xeroxData.
            bool passwordDigestStatus = _xeroxSetting.UsePasswordDigest;
            NetworkConfigClient apiClient = new NetworkConfigClient(_logger, deviceAddress, deviceAdmin, devicePass, xeroxData.HttpPort, xeroxData.HttpsPort, passwordDigestStatus);
            result = apiClient.GetProxy();

            if (result.IsValid)
            {
                result.IsValid = ValidateXeroxSnmpConfigurations(xeroxData, deviceAddress);
                if (!result.IsValid)
                {
                    result.Error = App_GlobalResources.GlobalResource.generic_error_snmp_configuration;
                }
            }
            return result.IsValid;
        }

        /// <summary>
        /// Success means only that the SnmpHelperV3 constructor did not throw; the instance is
        /// discarded. The auth and privacy protocols are converted by name with Enum.Parse, so a
        /// name that has no member in XeroxSnmpAuthType or XeroxSnmpPrivType throws and counts as
        /// failure.
        /// </summary>
        private bool ValidateXeroxSnmpConfigurations(XeroxExtraData xeroxData, string address)
        {
            bool returnValue = true;
            try
            {
                new SnmpHelperV3(_logger, address, TIMEOUT, xeroxData.Snmp.Username, (XeroxSnmpAuthType)Enum.Parse(typeof(XeroxSnmpAuthType), xeroxData.Snmp.AuthenticationProtocol.ToString()), xeroxData.Snmp.AuthenticationPassphrase, (XeroxSnmpPrivType)Enum.Parse(typeof(XeroxSnmpPrivType), xeroxData.Snmp.PrivacyProtocol.ToString()), xeroxData.Snmp.PrivacyPassphrase, _xeroxEnvironment.MasterConfigFilePath);
            }
            catch (Exception)
            {
                returnValue = false;
            }
            return returnValue;
        }
    }
}
