using System.Collections.Generic;
using mps.client.mfp.deployment.common.Interface;

namespace mps.client.mfp.deployment.common.Implementation
{
    /// <summary>
    /// Setup details shared by all vendors; each vendor fills them from the deployment's key/value pairs.
    /// </summary>
    public class DeviceSetupDetails : IDeviceSetupDetails
    {
        private const string SmartCardWorkflow = "cac";

        public string CustomerId { get; set; }
        public string DeviceAddress { get; set; }
        public string DeviceId { get; set; }
        public string WorkflowId { get; set; }
        public string DeviceUsername { get; set; }
        public string DevicePassword { get; set; }
        public string DevicePasswordList { get; set; }
        public string DeviceMake { get; set; }
        public string PullPrintAppUri { get; set; }
        public string StatisticsServiceUri { get; set; }
        public string WorkflowCard { get; set; }
        public string WorkflowCredentials { get; set; }
        public string WorkflowQr { get; set; }
        public string WorkflowSmartCard { get; set; }
        public string CredentialType { get; set; }
        public string CardReaderSupported { get; set; }
        public string HomeScreenButtonName { get; set; }
        public string HomeScreenButtonDescription { get; set; }
        public string SecureAssetToken { get; set; }
        public string ThemeName { get; set; }

        /// <summary>
        /// "cac" when the smart-card workflow is on; otherwise the enabled workflows as
        /// "c" (card), "u" (credentials) and "q" (QR) joined by underscores.
        /// </summary>
        public string Workflow
        {
            get
            {
                if (IsOn(WorkflowSmartCard))
                {
                    return SmartCardWorkflow;
                }

                var result = new List<string>();
                if (IsOn(WorkflowCard))
                    result.Add("c");
                if (IsOn(WorkflowCredentials))
                    result.Add("u");
                if (IsOn(WorkflowQr))
                    result.Add("q");
                return string.Join("_", result);
            }
        }

        private static bool IsOn(string value)
        {
            return !string.IsNullOrEmpty(value) && value.ToLower().Contains("on");
        }
    }
}
