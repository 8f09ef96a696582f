/*
 * Pushes server configuration to a Lexmark or Ricoh printer by POSTing form-encoded settings over
 * HTTPS. Save first sets the vendor used for log entries. It then probes the device with a HEAD
 * request to choose between the firmware-5-and-above and the below-5 configuration endpoints. It
 * gathers the service base URL, customer id, theme name and workflow choice, and sends them with
 * the device's attestation token. Clients and requests come from injected factories keyed by the
 * target URL. VendorName is instance state written on each Save, so overlapping Save calls on one
 * instance share it.
 */
using Mps.Client.Mfp.Lexmark.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using RestSharp;
using System;
using System.Net;

namespace Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    public class LexmarkConfiguration : ILexmarkConfiguration
    {
        /// <summary>
        /// Vendor tag attached to log entries; SetVendorName rewrites it for each device handled by
        /// Save.
        /// </summary>
        private Vendor VendorName;
        private readonly ILogProvider _logger;
        private readonly ICustomerIdProvider _customerIdProvider;
        private readonly IWebServiceEnvironment _webServiceEnvironment;
        /// <summary>
        /// Both factories are always invoked with the same full device URL, once for the probe and
        /// once for the POST.
        /// </summary>
        private readonly Func<string, RestClient> _restClientFactory;
        private Func<string, RestRequest> _restRequestFactory;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IConfigurationReader _configurationReader;

        /// <summary>
        /// Constructor which will intialize the ILogProvider
        /// </summary>
        /// <param name="logger"></param>
        ///  <param name="webServiceEnvironment"></param>
        ///  <param name="customerIdProvider"></param>
        ///  <param name="configurationReader"></param>
        ///  <param name="sppSettingsService"></param>
        ///  <param name="restClientFactory"></param>
        ///  <param name="restRequestFactory"></param>
        public LexmarkConfiguration(
            ILogProvider logger,
            IWebServiceEnvironment webServiceEnvironment,
            ICustomerIdProvider customerIdProvider,
            IConfigurationReader configurationReader,
             ISppSettingsService sppSettingsService,
             Func<string, RestClient> restClientFactory,
             Func<string, RestRequest> restRequestFactory)
        {
            _logger = logger;
            _webServiceEnvironment = webServiceEnvironment;
            _customerIdProvider = customerIdProvider;
            _configurationReader = configurationReader;
            _restClientFactory = restClientFactory;
            _restRequestFactory = restRequestFactory;
            _sppSettingsService = sppSettingsService;
        }

        public void Save(ILexmarkDeviceSetupDetails deviceDetails)
        {
            // Runs before the try, so the log calls below carry the right vendor; a null
            // DeviceMake throws here and bypasses the logging catch.
            VendorName = SetVendorName(deviceDetails.DeviceMake);
            _logger.Deployment.LogVerbose(VendorName, "in [LexmarkConfiguration.Save]");
            // Every failure below is logged and then rethrown to the caller.
            try
            {
                // The probe is a separate HTTP round trip; if it fails for any reason it yields
                // false and the below-5 endpoint is used.
                string endPoint = (IsFW5Comatible(deviceDetails.DeviceAddress)) ? LexmarkConstant.SERVER_CONFIGURATION_FW_ABOVE_5_ENDPOINT : LexmarkConstant.SERVER_CONFIGURATION_FW_BELOW_5_ENDPOINT;
                string serverUrl = LexmarkConstant.HTTPS + deviceDetails.DeviceAddress + endPoint;
                string baseUrl = _webServiceEnvironment.BaseUrl;
                string customerId = _customerIdProvider.CustomerId.ToString();
                // Blocking with GetAwaiter().GetResult() makes a failure surface as the original
                // exception rather than an AggregateException.
                string themeName = _sppSettingsService.GetThemeNameAsync(Guid.Parse(customerId)).GetAwaiter().GetResult();
                // An empty theme, or the literal value "theme", falls back to the custom branding
                // value.
                if (string.IsNullOrEmpty(themeName) || themeName == "theme")
                {
                    themeName = _sppSettingsService.GetCustomBranding();
                }
                RestClient client = _restClientFactory.Invoke(serverUrl);
                RestRequest request = _restRequestFactory.Invoke(serverUrl);
                request.Method = Method.POST;

                request.AddHeader(LexmarkConstant.CONTENT_TYPE, LexmarkConstant.XFORM_URL_ENCODE);
                request.AddParameter(LexmarkConstant.BASE_URL, baseUrl);
                request.AddParameter(LexmarkConstant.DEVICE_ID, deviceDetails.DeviceId);
                request.AddParameter(LexmarkConstant.CUSTOMER_ID, customerId);
                request.AddParameter(LexmarkConstant.THEME_NAME, themeName);
                request.AddParameter(LexmarkConstant.ATTESTATION_TOKEN, deviceDetails.SecureAssetToken);
                // The workflow is derived from the card and credentials flags; see
                // GetWorkflowSetting for the mapping.
                string workFlowSetting = GetWorkflowSetting(deviceDetails);
                request.AddParameter(LexmarkConstant.WORKFLOW, workFlowSetting);
                IRestResponse response = client.Execute(request);
                // Any unsuccessful response, whether a transport error or a non-2xx status,
                // becomes an exception carrying the status and RestSharp's error. The catch below
                // logs it and rethrows it.
                if (!response.IsSuccessful)
                {
                    throw new InvalidOperationException("Server configuration failed with status " + response.StatusCode + ": " + response.ErrorMessage, response.ErrorException);
                }
                _logger.Deployment.Log(VendorName, "server setting executed successfully. Response is: " + response.Content.ToString());
            }
            catch (Exception e)
            {
                _logger.Deployment.LogError(VendorName, e, LexmarkConstant.Exception_Message + "[LexmarkDeployment.AddServerConfiguration]" + e.Message.ToString());
                throw;
            }
        }

        /// <summary>
        /// Checks whether the printer exposes the firmware 5 server configuration endpoint
        /// </summary>
        /// <param name="deviceAddress"></param>
        /// <returns>True if the endpoint was found</returns>
        public bool IsFW5Comatible(string deviceAddress)
        {
            try
            {
                // Only the firmware-5-and-above path is probed; HEAD asks for headers without a
                // body.
                string serverUrl = LexmarkConstant.HTTPS + deviceAddress + LexmarkConstant.SERVER_CONFIGURATION_FW_ABOVE_5_ENDPOINT;
                RestClient client = _restClientFactory.Invoke(serverUrl);
                RestRequest request = _restRequestFactory.Invoke(serverUrl);
                request.Method = Method.HEAD;
                request.AddHeader(LexmarkConstant.CONTENT_TYPE, LexmarkConstant.XFORM_URL_ENCODE);
                var response = client.Execute(request);
                // Only a 404 marks the device as older firmware. Any other status code, including
                // other error statuses, counts as compatible.
                return response.StatusCode != HttpStatusCode.NotFound;
            }
            catch (Exception e)
            {
                // Logged at normal level and always tagged Lexmark, whatever VendorName holds.
                // Execution then falls through to return false.
                _logger.Deployment.Log(Vendor.Lexmark, " Error getting server configuration url " + e.Message.ToString());
            }
            return false;
        }

        /// <summary>
        /// Set VendorName of logs
        /// </summary> 
        /// <param name="deviceMake"></param>
        /// <returns>VendorName as Vendor Type</returns>
        public Vendor SetVendorName(string deviceMake)
        {
            // Case-insensitive match against the Ricoh enum name; any other make, including an
            // empty one, maps to Lexmark. Besides returning the value, this writes the VendorName
            // field.
            if (deviceMake.Equals(Vendor.Ricoh.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                VendorName = Vendor.Ricoh;
            }
            else
            {
                VendorName = Vendor.Lexmark;
            }
            return VendorName;
        }

        /// <summary>
        /// Determines the login workflow from the card and credentials settings
        /// </summary>
        /// <param name="deviceDetails"></param>
        /// <returns>WorkFlow setting as string</returns>
        private string GetWorkflowSetting(ILexmarkDeviceSetupDetails deviceDetails)
        {
            string workflowSetting;
            // Comparisons are ordinal and case-sensitive. Card ON with credentials ON gives
            // card-plus-username login, and card ON with credentials OFF gives card login. Card
            // not ON, or credentials neither ON nor OFF (for example null), gives username login.
            if (string.Equals(deviceDetails.WorkflowCard, LexmarkConstant.ON) && string.Equals(deviceDetails.WorkflowCredentials, LexmarkConstant.ON))
            {
                workflowSetting = LexmarkConstant.CARD_USERNAME_LOGIN;
            }
            else if (string.Equals(deviceDetails.WorkflowCard, LexmarkConstant.ON) && string.Equals(deviceDetails.WorkflowCredentials, LexmarkConstant.OFF))
            {
                workflowSetting = LexmarkConstant.CARD_LOGIN;
            }
            else
            {
                workflowSetting = LexmarkConstant.USERNAME_LOGIN;
            }
            return workflowSetting;
        }
    }
}
