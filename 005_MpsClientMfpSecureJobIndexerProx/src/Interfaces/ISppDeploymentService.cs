/*
 * Extends the global-settings client with calls that report secure-printer provisioning results
 * (install, ping, uninstall, validated install and execution progress) and that fetch printer
 * credentials and a customer's theme name.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface ISppDeploymentService : mps.client.mfp.deployment.common.Interface.IGlobalSettingsClient
    {
        void SecurePrinterProvisioningInstalledResponse(InstallResponse response);

        void SecurePrinterProvisioningPingResponse(PingResponse response);

        /// <summary>
        /// Generic form that sends a response of any type to the given callback URI fragment.
        /// </summary>
        void SecurePrinterProvisioningResponse<T>(string callbackUriFragment, T response);

        void SecurePrinterLogExecutionProgress(string workflowId, ExecutionProgress progress);

        void SecurePrinterProvisioningUninstalledResponse(UninstallResponse response);

        void SecurePrinterProvisioningValidatedInstallResponse(ValidatedInstallResponse response);

        PrinterCredentialsResponse GetPrinterCredentials(Guid customerId, Guid assetId, string manufacturer);

        string GetThemeName(Guid customerId);
    }
}
