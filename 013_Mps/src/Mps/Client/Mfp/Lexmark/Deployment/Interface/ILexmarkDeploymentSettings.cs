namespace Mps.Client.Mfp.Lexmark.Deployment.Interface
{
    public interface ILexmarkDeploymentSettings
    {
        string AuthenticatorAppId { get; set; }
        string AuthenticatorAppVersion { get; set; }
        string PrintReleaseAppId { get; set; }
        string PrintReleaseAppVersion { get; set; }
        string ProvisionerType { get; set; }
    }
}
