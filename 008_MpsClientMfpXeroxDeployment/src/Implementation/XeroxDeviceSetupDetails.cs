/*
 * Builds Xerox setup details from a string dictionary, in the constructor. It matches known keys
 * to fill both the base DeviceSetupDetails properties and the Xerox-specific ones, and ignores
 * unknown keys. The DevicePasswordList value is also parsed from JSON into PasswordList, and an
 * empty device password is replaced with a default. If anything throws, the error is logged and
 * rethrown, so construction itself fails.
 */
using Mps.Client.Mfp.Xerox.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using mps.client.mfp.deployment.common.Implementation;
using Newtonsoft.Json;

namespace Mps.Client.Mfp.Xerox.Deployment.Implementation
{
    /// <summary>
    /// xerox specific entities
    /// </summary>
    public class XeroxDeviceSetupDetails : DeviceSetupDetails, IXeroxDeviceSetupDetails
    {
        /// <summary>
        /// Used when the dictionary has no DevicePassword or an empty one.
        /// </summary>
        private const string DEFAULT_PASS = "1111";
        private readonly IDictionary<string, string> _setupDetails;
        private readonly ILogProvider _logger;

        /// <summary>
        /// True after a complete pass; it is set false only just before the exception is rethrown.
        /// </summary>
        public bool Initialized { get; set; }
        /// <summary>
        /// Keeps this value unless the key is present; a present but empty value replaces it with
        /// empty.
        /// </summary>
        public string DeviceUsername { get; set; } = "admin";
        /// <summary>
        /// The doubled braces escape literal braces, and {0}/{1} format the ints in decimal, so the
        /// string is {"vid": 3111, "pid": 15354}.
        /// </summary>
        public string CardReaderSupported { get; set; } = string.Format("{{ \"vid\": {0}, \"pid\": {1} }}", 0xC27, 0x3BFA);
        /// <summary>
        /// Stays null unless the DevicePasswordList key is present.
        /// </summary>
        public IList<string> PasswordList { get; set; }

        public XeroxDeviceSetupDetails(
           IDictionary<string, string> setupDetails,
           ILogProvider logger)
        {
            _setupDetails = setupDetails;
            _logger = logger;
            // Parsing runs inside the constructor, so bad input makes factory resolution throw.
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                // Go through the setupDetails, hydrate the base
                // base details and then the xerox specific members.
                foreach (var item in _setupDetails)
                {
                    // string.Equals(string) is an ordinal, case-sensitive match; only ThemeName
                    // below ignores case.
                    if (item.Key.Equals("DeviceAddress"))
                    {
                        DeviceAddress = item.Value;
                    }
                    else if (item.Key.Equals("DeviceId"))
                    {
                        DeviceId = item.Value;
                    }
                    else if (item.Key.Equals("WorkflowId"))
                    {
                        WorkflowId = item.Value;
                    }
                    else if (item.Key.Equals("DeviceUsername"))
                    {
                        DeviceUsername = item.Value;
                    }
                    else if (item.Key.Equals("DevicePassword"))
                    {
                        DevicePassword = item.Value;
                    }
                    else if (item.Key.Equals("DevicePasswordList"))
                    {
                        DevicePasswordList = item.Value;
                        // The value must be a JSON array of strings, otherwise JsonConvert throws
                        // and construction fails; the JSON literal null gives a null list.
                        PasswordList = JsonConvert.DeserializeObject<List<string>>(DevicePasswordList);
                    }
                    else if (item.Key.Equals("DeviceMake"))
                    {
                        DeviceMake = item.Value;
                    }
                    else if (item.Key.Equals("PullPrintAppUri"))
                    {
                        PullPrintAppUri = item.Value;
                    }
                    else if (item.Key.Equals("StatisticsServiceUri"))
                    {
                        StatisticsServiceUri = item.Value;
                    }
                    else if (item.Key.Equals("WorkflowCard"))
                    {
                        WorkflowCard = item.Value;
                    }
                    else if (item.Key.Equals("WorkflowCredentials"))
                    {
                        WorkflowCredentials = item.Value;
                    }
                    else if (item.Key.Equals("WorkflowQr"))
                    {
                        WorkflowQr = item.Value;
                    }
                    else if (item.Key.Equals("CredentialType"))
                    {
                        CredentialType = item.Value;
                    }
                    else if (item.Key.Equals("CardReaderSupported"))
                    {
                        CardReaderSupported = item.Value;
                    }
                    else if (item.Key.Equals("HomeScreenButtonName"))
                    {
                        HomeScreenButtonName = item.Value;
                    }
                    else if (item.Key.Equals("HomeScreenButtonDescription"))
                    {
                        HomeScreenButtonDescription = item.Value;
                    }
                    else if (item.Key.Equals("SecureAssetToken"))
                    {
                        SecureAssetToken = item.Value;
                    }
                    else if (item.Key.Equals("ThemeName", StringComparison.OrdinalIgnoreCase))
                    {
                        ThemeName = item.Value;
                    }
                }

                // Checked after the loop, so it covers both a missing key and an explicitly empty
                // value.
                if (string.IsNullOrEmpty(DevicePassword))
                {
                    DevicePassword = DEFAULT_PASS;
                }
                Initialized = true;
            }
            catch (Exception)
            {
                Initialized = false;
                // Logs whatever DeviceId was parsed before the failure; the exception itself is
                // not passed to the logger.
                _logger.Deployment.LogError(Vendor.Xerox, "[XeroxDeviceSetupDetails.Initialize] called for device " + DeviceId + " ");
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

    }
}
