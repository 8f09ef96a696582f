using System.Runtime.Serialization;

namespace Mps.Client.Mfp.CloudConnector.MfpDeployment
{
    /// <summary>
    /// Data the deployment service (MfpDeployment.svc) returns, matched to its contract names.
    /// </summary>
    [DataContract(Name = "GenericResponse", Namespace = "http://schemas.datacontract.org/2004/07/Mps.Client.Mfp.Deployment")]
    public class GenericResponse
    {
        [DataMember]
        public bool Success { get; set; }
    }

    [DataContract(Name = "GetBooleanResponse", Namespace = "http://schemas.datacontract.org/2004/07/Mps.Client.Mfp.Deployment")]
    public class GetBooleanResponse
    {
        [DataMember]
        public bool Value { get; set; }
    }

    [DataContract(Name = "InstallResult", Namespace = "http://schemas.datacontract.org/2004/07/mps.client.mfp.deployment.common.Implementation")]
    public class InstallResult
    {
        [DataMember]
        public string Error { get; set; }

        [DataMember]
        public bool IsInstalled { get; set; }
    }

    [DataContract(Name = "UninstallResult", Namespace = "http://schemas.datacontract.org/2004/07/mps.client.mfp.deployment.common.Implementation")]
    public class UninstallResult
    {
        [DataMember]
        public string Error { get; set; }

        [DataMember]
        public bool IsUninstalled { get; set; }
    }

    [DataContract(Name = "CheckInstallResult", Namespace = "http://schemas.datacontract.org/2004/07/mps.client.mfp.deployment.common.Implementation")]
    public class CheckInstallResult
    {
        [DataMember]
        public string Error { get; set; }

        [DataMember]
        public bool IsInstalled { get; set; }
    }

    [DataContract(Name = "CheckPrerequisitesResult", Namespace = "http://schemas.datacontract.org/2004/07/mps.client.mfp.deployment.common.Implementation")]
    public class CheckPrerequisitesResult
    {
        [DataMember]
        public string Error { get; set; }

        [DataMember]
        public bool PrerequisitesMet { get; set; }
    }
}
