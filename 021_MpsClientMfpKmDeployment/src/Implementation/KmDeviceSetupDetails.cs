/*
 * Builds a setup record for one device from a string-keyed dictionary while the object is being
 * constructed, copying each recognised key's value onto the matching property, most of which are
 * declared in the DeviceSetupDetails base class. A key that is absent leaves its property at its
 * default, and unknown keys are ignored. If parsing throws, Initialized is set false, an error is
 * logged and the exception is rethrown, so the constructor itself fails.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Km.Deployment.Interface;
using mps.client.mfp.deployment.common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Km.Deployment.Implementation
{
    public class KmDeviceSetupDetails : DeviceSetupDetails, IKmDeviceSetupDetails
    {
        private readonly IDictionary<string, string> _setupDetails;
        private readonly ILogProvider _logger;

        public bool Initialized { get; set; }

        public string DeviceUsername { get; set; } = "Admin";
        /// <summary>
        /// Doubled braces in the format string become literal braces, so the default text is {
        /// "vid": 3111, "pid": 15354 }; a CardReaderSupported entry in the dictionary replaces it.
        /// </summary>
        public string CardReaderSupported { get; set; } = string.Format("{{ \"vid\": {0}, \"pid\": {1} }}", 3111, 15354);

        public KmDeviceSetupDetails(IDictionary<string, string> setupDetails, ILogProvider logger)
        {
            _setupDetails = setupDetails;
            _logger = logger;
            // Parsing runs inside the constructor, so any object a caller receives has already
            // been filled from the dictionary.
            Initialize();
        }

        private void Initialize()
        {
            // A null dictionary makes the foreach throw, and that exception takes the catch path
            // below.
            try
            {
                //parse details
                foreach (var setup in _setupDetails)
                {
                    // String.Equals here is ordinal and case-sensitive: a key written
                    // "deviceaddress" matches nothing and is skipped. A dictionary cannot hold the
                    // same key twice, so each property is assigned at most once and the iteration
                    // order does not matter.
                    if (setup.Key.Equals("DeviceAddress"))
                        DeviceAddress = setup.Value;
                    else if (setup.Key.Equals("DeviceId"))
                        DeviceId = setup.Value;
                    else if (setup.Key.Equals("WorkflowId"))
                        WorkflowId = setup.Value;
                    else if (setup.Key.Equals("DeviceUsername"))
                        DeviceUsername = setup.Value;
                    else if (setup.Key.Equals("DevicePassword"))
                        DevicePassword = setup.Value;
                    else if (setup.Key.Equals("DeviceMake"))
                        DeviceMake = setup.Value;
                    else if (setup.Key.Equals("PullPrintAppUri"))
                        PullPrintAppUri = setup.Value;
                    else if (setup.Key.Equals("StatisticsServiceUri"))
                        StatisticsServiceUri = setup.Value;
                    else if (setup.Key.Equals("WorkflowCard"))
                        WorkflowCard = setup.Value;
                    else if (setup.Key.Equals("WorkflowCredentials"))
                        WorkflowCredentials = setup.Value;
                    else if (setup.Key.Equals("CredentialType"))
                        CredentialType = setup.Value;
                    else if (setup.Key.Equals("CardReaderSupported"))
                        CardReaderSupported = setup.Value;
                    else if (setup.Key.Equals("HomeScreenButtonName"))
                        HomeScreenButtonName = setup.Value;
                    else if (setup.Key.Equals("HomeScreenButtonDescription"))
                        HomeScreenButtonDescription = setup.Value;
                    else if (setup.Key.Equals("SecureAssetToken"))
                        SecureAssetToken = setup.Value;
                }

                Initialized = true;
            }
            catch (Exception)
            {
                Initialized = false;
                // DeviceId holds only what was parsed before the failure, so it may still be at
                // its default in this message.
                _logger.Deployment.LogError(Vendor.DradeVio, "[KmDeviceSetupDetails.Initialize] called for device " + DeviceId + " ");
                throw;
            }
        }
    }
}
