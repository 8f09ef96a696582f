/*
 * Turns a string-keyed setup dictionary into typed device settings as soon as the object is built.
 * The constructor stores the dictionary and logger, then runs Initialize, which copies each
 * recognised key into the matching property and ignores the rest. A device password list given as
 * JSON is parsed into PasswordList, which the setup handler later uses to choose credentials. If
 * parsing fails, the object is marked uninitialised, the failure is logged and the exception is
 * rethrown, so the constructor itself fails.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Ricoh.Deployment.Interface;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Ricoh.Deployment.Implementation
{
    public class RicohDeviceSetupDetails : mps.client.mfp.deployment.common.Implementation.DeviceSetupDetails, IRicohDeviceSetupDetails
    {
        private const string DEFAULT_PASS = "";
        private readonly IDictionary<string, string> _setupDetails;
        private readonly ILogProvider _logger;
        /// <summary>
        /// Keeps this default unless the dictionary has a DeviceUsername key; the handler sends it
        /// as the first of the three encoded credentials.
        /// </summary>
        public string DeviceUsername { get; set; } = "admin";
        public string CardReaderSupported { get; set; } =
            string.Format("{{ \"vid\": {0}, \"pid\": {1} }}", 0x0C27, 0x3BFA);
        public bool Initialized { get; set; }
        /// <summary>
        /// Stays null unless DevicePasswordList is supplied; when it is set, the handler's
        /// DetermineDevicePasswords uses it instead of DevicePassword.
        /// </summary>
        public IList<string> PasswordList { get; set; }

        public RicohDeviceSetupDetails(IDictionary<string, string> setupDetails, ILogProvider logger)
        {
            _setupDetails = setupDetails;
            _logger = logger;
            Initialize();
        }

        private void Initialize()
        {
            try
            {
                // Keys are matched exactly and case-sensitively, so "deviceid" is ignored;
                // dictionary keys are unique, so each property is assigned at most once in this
                // loop.
                foreach (var item in _setupDetails)
                {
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
                        // Expects a JSON array of strings, so ["p1","p2"] gives a two-item list;
                        // malformed text makes the call throw and ends in the catch block below.
                        PasswordList =
                            JsonConvert.DeserializeObject < List<string>>(DevicePasswordList);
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
                    else if (item.Key.Equals("WorkflowSmartCard"))
                    {
                        WorkflowSmartCard = item.Value;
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
                }
                if (string.IsNullOrEmpty(DevicePassword))
                {
                    DevicePassword = DEFAULT_PASS;
                }
                // Set only after the whole loop finishes without an exception.
                Initialized = true;
            }
            catch (Exception)
            {
                Initialized = false;
                // DeviceId holds whatever was read before the failure, which depends on the order
                // the dictionary is enumerated in.
                _logger.Deployment.LogError(Vendor.Ricoh,
                    "[RicohDeviceSetupDetails.Initialize] called for device " + DeviceId + " ");
                // Rethrowing keeps the original stack trace and makes the constructor throw, so
                // the handler's details factory call throws too.
                throw;
            }
        }
    }
}
