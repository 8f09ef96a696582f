/*
 * Builds HP device setup details from a string dictionary during construction, copying each
 * recognized key onto a property of this class or of the DeviceSetupDetails base, then adding the
 * customer id from ICustomerIdProvider. Keys that are not recognized are ignored, and keys that
 * are absent leave the property at its default. If mapping fails, the error is logged, Initialized
 * is cleared and the exception is rethrown, so construction itself fails.
 */
using System;
using System.Collections.Generic;
using ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    /// <summary>
    /// HpDeviceSetupDetails
    /// </summary>
    public class HpDeviceSetupDetails : DeviceSetupDetails, IHpDeviceSetupDetails
    {
        #region Private Fields

        private readonly ICustomerIdProvider _customerIdProvider;
        private readonly IDictionary<string, string> _setupDetails;
        private readonly ILogProvider _logger;

        #endregion Private Fields

        #region Public Fields
        /// <summary>
        /// Initialized
        /// </summary>
        public bool Initialized { get; private set; }

        /// <summary>
        /// Default credentials apply only when the dictionary has no DeviceUsername or
        /// DevicePassword key.
        /// </summary>
        public string DeviceUsername { get; set; } = "admin";

        public string DevicePassword { get; set; } = "admin";
        
        /// <summary>
        /// Default reader description, replaced when the dictionary has a CardReaderSupported key.
        /// </summary>
        public string CardReaderSupported { get; set; } = "{ \"vid\": 3111, \"pid\": 15354 }";

        #endregion Public Fields

        #region Standard Constructor / Dispose
        /// <summary>
        /// Initializes a new instance of the <see cref="HpDeviceSetupDetails"/> class.
        /// </summary>
        public HpDeviceSetupDetails(IDictionary<string, string> setupDetails, ILogProvider logger, ICustomerIdProvider customerIdProvider)
        {
            _setupDetails = setupDetails;
            _logger = logger;
            _customerIdProvider = customerIdProvider;
            // Mapping runs inside the constructor, so a constructed instance is either fully
            // populated or the constructor has thrown.
            Initialize();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Initializes the specified setup details.
        /// </summary>
        private void Initialize()
        {
            try
            {
                // A null dictionary throws here and goes through the catch below. Key comparison
                // is exact and case-sensitive, so a key such as "deviceaddress" is ignored.
                foreach (var item in _setupDetails)
                {
                    if (item.Key.Equals("DeviceAddress")) this.DeviceAddress = item.Value;
                    if (item.Key.Equals("DeviceId")) this.DeviceId = item.Value;
                    if (item.Key.Equals("WorkflowId")) this.WorkflowId = item.Value;
                    if (item.Key.Equals("DeviceUsername")) this.DeviceUsername = item.Value;
                    if (item.Key.Equals("DevicePassword")) this.DevicePassword = item.Value;
                    if (item.Key.Equals("DeviceMake")) this.DeviceMake = item.Value;
                    if (item.Key.Equals("PullPrintAppUri")) this.PullPrintAppUri = item.Value;
                    if (item.Key.Equals("StatisticsServiceUri")) this.StatisticsServiceUri = item.Value;
                    if (item.Key.Equals("WorkflowCard")) this.WorkflowCard = item.Value;
                    if (item.Key.Equals("WorkflowCredentials")) this.WorkflowCredentials = item.Value;
                    if (item.Key.Equals("CredentialType")) this.CredentialType = item.Value;
                    if (item.Key.Equals("CardReaderSupported")) CardReaderSupported = item.Value;
                    if (item.Key.Equals("HomeScreenButtonName")) this.HomeScreenButtonName = item.Value;
                    if (item.Key.Equals("HomeScreenButtonDescription")) this.HomeScreenButtonDescription = item.Value;
                    if (item.Key.Equals("SecureAssetToken")) this.SecureAssetToken = item.Value;
                }

                // Set after the dictionary loop, so CustomerId always comes from the provider,
                // even if the dictionary contains a CustomerId key.
                this.CustomerId = _customerIdProvider.CustomerId.ToString();
                this.Initialized = true;
            }
            catch (Exception)
            {
                this.Initialized = false;
                // DeviceId in the message holds whatever value was mapped before the failure,
                // which may still be unset.
                _logger.Deployment.Log(Vendor.Hp, $"[HpDeviceSetupDetails.Initialize] called for device {this.DeviceId} ");
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

        }

        #endregion Private Methods
    }
}
