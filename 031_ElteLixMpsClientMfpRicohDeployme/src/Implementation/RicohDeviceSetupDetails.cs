/*
 * Builds a Ricoh device's setup details from a string dictionary by copying each recognized key
 * into the matching property of the DeviceSetupDetails base or of this class. It then fills the
 * password candidate list and the customer id. All of this runs in the constructor through
 * Initialize, so an instance exists only when loading succeeded; on failure the error is logged
 * with the device id and rethrown. Unlisted keys are ignored, and DeviceUsername and
 * CardReaderSupported keep their defaults unless the dictionary overrides them.
 */
using System;
using System.Collections.Generic;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Common;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Interface;
using IRicohDeviceSetupDetails = Mps.Client.Mfp.Ricoh.Deployment.Interface.IRicohDeviceSetupDetails;

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Implementation
{
    /// <summary>
    /// Ricoh specific device setup details built on Mfp.Common.DeviceSetupDetail
    /// </summary>
    public class RicohDeviceSetupDetails : DeviceSetupDetails, IRicohDeviceSetupDetails
    {
        /// <summary>
        /// Read only by Initialize, so later changes to the dictionary are not reflected in the
        /// properties.
        /// </summary>
        private readonly IDictionary<string, string> _setupDetails;
        private readonly ILogProvider _logger;
        private readonly ICustomerIdProvider _customerIdProvider;
        

        /// <summary>
        /// Check if Ricoh setup Details are initialized
        /// </summary>
        public bool Initialized { get; set; }

        /// <summary>
        /// Filled either from the DevicePasswordList JSON or, when no list is supplied, with the
        /// supplied password or, when no password is supplied either, the two default candidates.
        /// </summary>
        public IList<string> PasswordList { get; set; }
        

        public string DeviceUsername { get; set; } = "admin";
        /// <summary>
        /// The doubled braces are escapes, so the default is the JSON text { "vid": 3111, "pid":
        /// 15354 }.
        /// </summary>
        public string CardReaderSupported { get; set; } = $"{{ \"vid\": {3111}, \"pid\": {15354} }}";
        private const string DEFAULT_PASS = "";
        /// <summary>
        /// Added as the second candidate when neither a password list nor a password is supplied.
        /// </summary>
        private const string DEFAULT_REMOTE_PASSWORD = "ricoh";

        /// <summary>
        /// the contructor of class RicoDeviceSetupDetail
        /// </summary>
        /// <param name="setupDetails"></param>
        /// <param name="logger"></param>
        /// <param name="customerIdProvider"></param>
        public RicohDeviceSetupDetails(IDictionary<string, string> setupDetails, ILogProvider logger, ICustomerIdProvider customerIdProvider)
        {
            _setupDetails = setupDetails;
            _customerIdProvider = customerIdProvider;
            _logger = logger;
            // On failure, Initialize sets Initialized to false and rethrows, so the constructor
            // throws too and no partly built object reaches the caller.
            Initialize();
        }

        /// <summary>
        /// Convert the dictionary to DeviceSetupDetail 
        /// </summary>
        /// <values>
        ///  DeviceAddress, DeviceId, WorkflowId, DeviceUsername, DevicePassword, 
        ///  DeviceMake   PullPrintAppUri, StatisticsServiceUri, and CustomerID
        ///  and any corresponding values from the dictionary
        /// </values>
        private void Initialize()
        {
            try
            {
                // Keys are matched with case-sensitive Equals, so "deviceid" is ignored; a null
                // dictionary throws here, and the catch logs the exception.
                foreach (var keyPairItem in _setupDetails)
                {
                    
                    if (keyPairItem.Key.Equals("DeviceAddress"))
                    {
                        DeviceAddress = keyPairItem.Value;
                    }
                    else if (keyPairItem.Key.Equals("DeviceId"))
                    {
                        DeviceId = keyPairItem.Value;
                    }
                    else if (keyPairItem.Key.Equals("WorkflowId"))
                    {
                        WorkflowId = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("DeviceUsername"))
                    {
                        DeviceUsername = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("DevicePassword"))
                    {
                        DevicePassword = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("DevicePasswordList"))
                    {
                        DevicePasswordList = keyPairItem.Value;
                        // A JSON array such as ["a","b"] becomes the list in that order; invalid
                        // JSON throws into the catch, and the literal null leaves PasswordList
                        // null so the defaults below apply.
                        PasswordList = JsonConvert.DeserializeObject<List<string>>(DevicePasswordList);
                    }

                    else if (keyPairItem.Key.Equals("DeviceMake"))
                    {
                        DeviceMake = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("PullPrintAppUri"))
                    {
                        PullPrintAppUri = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("StatisticsServiceUri"))
                    {
                        StatisticsServiceUri = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("WorkflowCard"))
                    {
                        WorkflowCard = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("WorkflowCredentials"))
                    {
                        WorkflowCredentials = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("WorkflowSmartCard"))
                    {
                        WorkflowSmartCard = keyPairItem.Value;
                    }
                    else if (keyPairItem.Key.Equals("CredentialType"))
                    {
                        CredentialType = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("CardReaderSupported"))
                    {
                        CardReaderSupported = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("HomeScreenButtonName"))
                    {
                        HomeScreenButtonName = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("HomeScreenButtonDescription"))
                    {
                        HomeScreenButtonDescription = keyPairItem.Value;
                    }

                    else if (keyPairItem.Key.Equals("SecureAssetToken"))
                    {
                        SecureAssetToken = keyPairItem.Value;
                    }
                }

                // Runs after the loop. When no list was parsed from DevicePasswordList, a missing
                // or empty DevicePassword gives the empty default followed by the remote default,
                // and a supplied DevicePassword gives a list holding just that password.
                if (string.IsNullOrEmpty(DevicePassword))
                {
                    // A missing or empty DevicePassword is replaced with DEFAULT_PASS even when a
                    // list was already parsed.
                    DevicePassword = DEFAULT_PASS;
                    // A parsed DevicePasswordList is kept as it is and is never merged with the
                    // defaults.
                    if (PasswordList == null)
                    {
                        PasswordList = new List<string>();
                        PasswordList.Add(DevicePassword);
                        PasswordList.Add(DEFAULT_REMOTE_PASSWORD);
                    }
                }
                else if (PasswordList == null)
                {
                    // Example: DevicePassword "x" with no list key gives PasswordList ["x"]; when
                    // a list key is present, the list wins and "x" is not added.
                    PasswordList = new List<string>();
                    PasswordList.Add(DevicePassword);
                }
                // An exception from the provider also lands in the catch, which leaves Initialized
                // false.
                CustomerId = _customerIdProvider.CustomerId.ToString();
                Initialized = true;
            }
            catch (Exception ex)
            {
                Initialized = false;
                // DeviceId is still unset if the failure came before its key was reached, so the
                // log line may show no id.
                _logger.Deployment.LogError(Vendor.Ricoh, $"[RicohDeviceSetupDetails.Initialize] called for device {DeviceId} {ex.Message}");
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
