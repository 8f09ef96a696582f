using System;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Implementation;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Interface
{
    /// <summary>
    /// Service-client token of a customer, for the calls deployment makes to the cloud.
    /// </summary>
    public interface IServiceTokenProviderWrapper
    {
        Task<string> GetTokenAsync(Guid customerId);
    }

    /// <summary>
    /// Reports how far a device's provisioning has got.
    /// </summary>
    public interface IDeploymentProgress
    {
        void SecurePrinterLogExecutionProgress(string workflowId, ExecutionProgress progress);
    }

    /// <summary>
    /// Proxy and cloud service addresses from Communication.json.
    /// </summary>
    public interface IBeaconCommunicationSettings
    {
        CommunicationConfiguration CommunicationConfig { get; }

        void LoadConfig();
    }
}
