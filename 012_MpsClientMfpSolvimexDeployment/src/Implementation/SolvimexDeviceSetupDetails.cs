/*
 * Copies a string dictionary of device and workflow settings onto the inherited setup-detail
 * properties during construction. It also derives a short workflow code from the three workflow
 * switches. Known keys are matched in a single pass over the entries. Unrecognised keys are
 * ignored, and properties with no matching key keep their defaults. A failure during mapping is
 * logged with the device id read so far and then rethrown, so construction fails.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Solvimex.Deployment.Interface;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    /// <summary>
    /// This class is used to map incoming details about the MFP and the solution prior to install / uninstall etc.
    /// </summary>
    public class SolvimexDeviceSetupDetails : DeviceSetupDetails,ISolvimexDeviceSetupDetails
    {
        /// <summary>
        /// Read only by the mapping in the constructor, so later changes to the dictionary never
        /// reach the properties.
        /// </summary>
        private readonly IDictionary<string, string> _setupDetails;
        private readonly ILogProvider _logger;
        /// <summary>
        /// Set true once every entry has been mapped.
        /// </summary>
        public bool Initialized { get; private set; }
        public string ThemeName { get; set; } = string.Empty;

        public SolvimexDeviceSetupDetails(IDictionary<string, string> setupDetails, ILogProvider logger)
        {
            _setupDetails = setupDetails;
            _logger = logger;
            Initialize();
        }

        /// <summary>
        /// Adds one letter per enabled switch in the fixed order card, credentials, QR and joins
        /// them with underscores. For example, card "On" and QR "on" with credentials empty give
        /// "c_q", and no enabled switch gives an empty string.
        /// </summary>
        public string Workflow
        {
            get
            {
                var result = new List<string>();
                // A switch counts as enabled when its value, lowercased with the current culture,
                // contains "on".
                if (!string.IsNullOrEmpty(WorkflowCard) && WorkflowCard.ToLower().Contains("on"))
                    result.Add("c");
                if (!string.IsNullOrEmpty(WorkflowCredentials) && WorkflowCredentials.ToLower().Contains("on"))
                    result.Add("u");
                if (!string.IsNullOrEmpty(WorkflowQr) && WorkflowQr.ToLower().Contains("on"))
                    result.Add("q");
                return string.Join("_", result);
            }
        }

        /// <summary>
        /// Maps the incoming setup values onto the setup detail properties
        /// </summary>
        private void Initialize()
        {
            var methodName = nameof(SolvimexDeviceSetupDetails) + "." + nameof(Initialize);
            try
            {
                // Keys are compared with ordinal, case-sensitive Equals, so a key that differs
                // only in case is skipped.
                foreach (var parameter in _setupDetails)
                {
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.DeviceAddress))
                        DeviceAddress = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.DeviceId))
                        DeviceId = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.WorkflowId))
                        WorkflowId = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.DeviceUsername))
                        DeviceUsername = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.DevicePassword))
                        DevicePassword = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.DeviceMake))
                        DeviceMake = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.PullPrintAppUri))
                        PullPrintAppUri = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.StatisticsServiceUri))
                        StatisticsServiceUri = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.WorkflowCard))
                        WorkflowCard = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.WorkflowQr))
                        WorkflowQr = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.WorkflowCredentials))
                        WorkflowCredentials = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.CredentialType))
                        CredentialType = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.CardReaderSupported))
                        CardReaderSupported = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.HomeScreenButtonName))
                        HomeScreenButtonName = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.HomeScreenButtonDescription))
                        HomeScreenButtonDescription = parameter.Value;
                    if (parameter.Key.Equals(DeviceSetupDetailsConstant.SecureAssetToken))
                        SecureAssetToken = parameter.Value;

                    // Unlike the keys above, the theme key is matched ignoring case.
                    if (string.Equals(DeviceSetupDetailsConstant.ThemeName, parameter.Key, StringComparison.OrdinalIgnoreCase))
                        ThemeName = parameter.Value;
                }

                Initialized = true;
            }
            catch (Exception ex)
            {
                Initialized = false;
                // DeviceId holds whatever was mapped before the failure, and may still be unset.
                _logger.Deployment.LogError(Vendor.SolvimexEsOd, ex, "Exception caught in [" + methodName + "] " +
                                         "called for device " + DeviceId + " :" + ex.Message);
                // Rethrowing keeps the stack trace and makes the constructor fail, so callers
                // never receive a half-mapped instance.
                throw;
            }
        }
    }
}
