namespace Mps.Client.Mfp.CloudConnector.MfpDeployment {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MfpDeployment.IMfpDeployment")]
    public interface IMfpDeployment {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMfpDeployment/PreRequisites", ReplyAction="http://tempuri.org/IMfpDeployment/PreRequisitesResponse")]
        Mps.Client.Mfp.CloudConnector.MfpDeployment.PreRequisitesResponse PreRequisites(Mps.Client.Mfp.CloudConnector.MfpDeployment.PreRequisitesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMfpDeployment/PreRequisites", ReplyAction="http://tempuri.org/IMfpDeployment/PreRequisitesResponse")]
        System.Threading.Tasks.Task<Mps.Client.Mfp.CloudConnector.MfpDeployment.PreRequisitesResponse> PreRequisitesAsync(Mps.Client.Mfp.CloudConnector.MfpDeployment.PreRequisitesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMfpDeployment/IsInstalled", ReplyAction="http://tempuri.org/IMfpDeployment/IsInstalledResponse")]
        Mps.Client.Mfp.CloudConnector.MfpDeployment.IsInstalledResponse IsInstalled(Mps.Client.Mfp.CloudConnector.MfpDeployment.IsInstalledRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMfpDeployment/IsInstalled", ReplyAction="http://tempuri.org/IMfpDeployment/IsInstalledResponse")]
        System.Threading.Tasks.Task<Mps.Client.Mfp.CloudConnector.MfpDeployment.IsInstalledResponse> IsInstalledAsync(Mps.Client.Mfp.CloudConnector.MfpDeployment.IsInstalledRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMfpDeployment/Install", ReplyAction="http://tempuri.org/IMfpDeployment/InstallResponse")]
        Mps.Client.Mfp.CloudConnector.MfpDeployment.InstallResponse Install(Mps.Client.Mfp.CloudConnector.MfpDeployment.InstallRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMfpDeployment/Install", ReplyAction="http://tempuri.org/IMfpDeployment/InstallResponse")]
        System.Threading.Tasks.Task<Mps.Client.Mfp.CloudConnector.MfpDeployment.InstallResponse> InstallAsync(Mps.Client.Mfp.CloudConnector.MfpDeployment.InstallRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMfpDeployment/Uninstall", ReplyAction="http://tempuri.org/IMfpDeployment/UninstallResponse")]
        Mps.Client.Mfp.CloudConnector.MfpDeployment.UninstallResponse Uninstall(Mps.Client.Mfp.CloudConnector.MfpDeployment.UninstallRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMfpDeployment/Uninstall", ReplyAction="http://tempuri.org/IMfpDeployment/UninstallResponse")]
        System.Threading.Tasks.Task<Mps.Client.Mfp.CloudConnector.MfpDeployment.UninstallResponse> UninstallAsync(Mps.Client.Mfp.CloudConnector.MfpDeployment.UninstallRequest request);
    }
}
