namespace mps.client.mfp.deployment.common.Interface
{
    /// <summary>
    /// Device and solution details every vendor's setup reads.
    /// </summary>
    public interface IDeviceSetupDetails
    {
        string CustomerId { get; set; }
        string DeviceAddress { get; set; }
        string DeviceId { get; set; }
        string WorkflowId { get; set; }
        string DeviceUsername { get; set; }
        string DevicePassword { get; set; }
        string DevicePasswordList { get; set; }
        string DeviceMake { get; set; }
        string PullPrintAppUri { get; set; }
        string StatisticsServiceUri { get; set; }
        string WorkflowCard { get; set; }
        string WorkflowCredentials { get; set; }
        string WorkflowQr { get; set; }
        string WorkflowSmartCard { get; set; }
        string CredentialType { get; set; }
        string CardReaderSupported { get; set; }
        string HomeScreenButtonName { get; set; }
        string HomeScreenButtonDescription { get; set; }
        string SecureAssetToken { get; set; }
        string ThemeName { get; set; }
        string Workflow { get; }
    }
}
