/*
 * Reports a provisioning workflow's execution progress to the iMFP data service, first fetching a
 * service token for the current customer id. The token fetch and the report both block
 * synchronously on their async calls. The caller's thread waits for each round trip, and an
 * exception from either call propagates unwrapped through GetAwaiter().GetResult().
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.SecurePullPrint.iMFP;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Interface;

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Implementation
{
    public class DeploymentProgress : IDeploymentProgress
    {
        private readonly IiMFPDataServiceClient _dataServiceClient;
        private readonly IServiceTokenProviderWrapper _serviceToken;
        private readonly ICustomerIdProvider _customerIdProvider;
        public DeploymentProgress(IiMFPDataServiceClient dataServiceClient,
                                  IServiceTokenProviderWrapper serviceToken,
                                  ICustomerIdProvider customerIdProvider)
        {
            _dataServiceClient = dataServiceClient;
            _serviceToken = serviceToken;
            _customerIdProvider = customerIdProvider;
        }

        public void SecurePrinterLogExecutionProgress(string workflowId, ExecutionProgress progress)
        {
            _dataServiceClient.SecurePrinterProvisioningExecutionProgressAsync(GetServiceToken(), workflowId, progress).GetAwaiter().GetResult();
        }

        private string GetServiceToken()
        {
            // A token is requested on every progress report; this class keeps no copy between
            // calls.
            return _serviceToken.GetTokenAsync(_customerIdProvider.CustomerId).GetAwaiter().GetResult();
        }
    }
}
