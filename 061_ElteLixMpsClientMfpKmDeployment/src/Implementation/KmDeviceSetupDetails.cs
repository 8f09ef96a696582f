/*
 * Turns a flat string dictionary of setup values into the typed properties of a device setup
 * record, inherited ones included, during construction. Each key is matched against a property
 * name; the first match assigns the value and the loop goes on, and keys that match nothing are
 * ignored. After the loop, a null password becomes empty, the customer ID comes from the injected
 * provider and Initialized is set. Any exception is logged with the device ID and rethrown, so a
 * failed parse aborts the constructor.
 */
using mps.client.mfp.deployment.common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Interface;
using System;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Implementation
{
    public class KmDeviceSetupDetails : DeviceSetupDetails, IKmDeviceSetupDetails
    {
        /// <summary>
        /// The source dictionary, which Initialize walks once during construction.
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<string, string> _setupDetails;
        private readonly ILogProvider _logger;
        private readonly ICustomerIdProvider _customerIdProvider;

        public bool Initialized { get; set; }

        /// <summary>
        /// This default stays unless the dictionary has a DeviceUsername key.
        /// </summary>
        public string DeviceUsername { get; set; } = "Admin";
        /// <summary>
        /// The escaped braces make the text { "vid": 3111, "pid": 15354 }. A CardReaderSupported
        /// key replaces it verbatim.
        /// </summary>
        public string CardReaderSupported { get; set; } = $"{{ \"vid\": {3111}, \"pid\": {15354} }}";

        public string ThemeName { get; set; } = string.Empty;

        /// <summary>
        /// Initialize runs right away, so every dependency must be usable at this point. A null
        /// setupDetails makes the loop throw, and that exception is logged and rethrown.
        /// </summary>
        public KmDeviceSetupDetails(System.Collections.Generic.IDictionary<string, string> setupDetails, ILogProvider logger, ICustomerIdProvider customerIdProvider)
        {
            _setupDetails = setupDetails;
            _logger = logger;
            _customerIdProvider = customerIdProvider;
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                foreach (var kvp in _setupDetails)
                {
                    // string.Equals here is ordinal and case-sensitive, so a key such as
                    // "deviceaddress" matches nothing and is skipped.
                    if (kvp.Key.Equals(nameof(DeviceAddress)))
                    {
                        DeviceAddress = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(DeviceId)))
                    {
                        DeviceId = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(WorkflowId)))
                    {
                        WorkflowId = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(DeviceUsername)))
                    {
                        DeviceUsername = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(DevicePassword)))
                    {
                        DevicePassword = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(DeviceMake)))
                    {
                        DeviceMake = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(PullPrintAppUri)))
                    {
                        PullPrintAppUri = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(StatisticsServiceUri)))
                    {
                        StatisticsServiceUri = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(WorkflowCard)))
                    {
                        WorkflowCard = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(WorkflowQr)))
                    {
                        WorkflowQr = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(WorkflowCredentials)))
                    {
                        WorkflowCredentials = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(CredentialType)))
                    {
                        CredentialType = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(CardReaderSupported)))
                    {
                        CardReaderSupported = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(HomeScreenButtonName)))
                    {
                        HomeScreenButtonName = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(HomeScreenButtonDescription)))
                    {
                        HomeScreenButtonDescription = kvp.Value;
                        continue;
                    }

                    if (kvp.Key.Equals(nameof(SecureAssetToken)))
                    {
                        SecureAssetToken = kvp.Value;
                        continue;
                    }

                    // ThemeName is the only key compared without regard to case, so "themename"
                    // also matches.
                    if (string.Equals(nameof(ThemeName), kvp.Key, StringComparison.OrdinalIgnoreCase))
                    {
                        ThemeName = kvp.Value;
                        continue;
                    }
                }

                // After this line DevicePassword is never null, even when no password key was
                // given.
                if (string.IsNullOrEmpty(DevicePassword))
                    DevicePassword = "";

                // CustomerId always comes from the provider, never from the dictionary. A failure
                // there also ends up in the catch below.
                CustomerId = _customerIdProvider.CustomerId.ToString();

                Initialized= true;
            }
            catch (Exception ex)
            {
                Initialized = false;
                // DeviceId holds whatever was assigned before the failure and may still be null.
                _logger.Deployment.LogError(Vendor.Konica, $"[{nameof(KmDeviceSetupDetails)}.{nameof(Initialize)}] exception caught for device {DeviceId}: {ex.Message} ");
                // The bare throw keeps the original stack trace, and the constructor fails, so the
                // caller never receives the instance.
                throw;
            }
        }
    }
}
