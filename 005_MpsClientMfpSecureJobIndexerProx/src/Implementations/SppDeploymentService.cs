/*
 * Forwards deployment and provisioning traffic to the iMFP data service. Each data-service call
 * first obtains a service token, then runs the async client method and blocks on its result, with
 * verbose entry and exit log lines around it. Provisioning posts take the customer from the client
 * identity, while the credential methods take a caller-supplied customer. Successful install
 * responses are stamped with machine, host and assembly details before posting. An invalid_client
 * failure purges the stored client credentials and retries once. The credential and theme lookups
 * swallow errors and hand back empty, partial or null results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class SppDeploymentService : ISppDeploymentService, mps.client.mfp.deployment.common.Interface.IGlobalSettingsClient
    {
        private readonly IServiceClientTokenProvider _serviceClientTokenProvider;
        private readonly IiMFPDataServiceClient _dataServiceClient;
        /// <summary>
        /// Used only to purge credentials after an invalid_client failure, and only when the object
        /// also implements IResetClientCredentials.
        /// </summary>
        private readonly IClientCredentialStorage _credStorage;
        private readonly ILogProvider _logger;
        /// <summary>
        /// Supplies the customer id that GetServiceToken uses and the machine id stamped into
        /// install responses.
        /// </summary>
        private readonly IClientIdentity _clientIdentity;
        /// <summary>
        /// Supplies the host name and assembly version written into install-response parameters.
        /// </summary>
        private readonly IExecutionEnvironment _executionEnvironment;
        private readonly ISppSettingsService _sppSettingsService;

        /// <summary>
        /// Every dependency except logAdapter is null-checked. The adapter is registered on the
        /// static ServiceClientTracing, and tracing is enabled there, so the effect is process-wide
        /// rather than tied to this instance.
        /// </summary>
        public SppDeploymentService(
            IServiceClientTokenProvider serviceClientTokenProvider,
            IiMFPDataServiceClient dataServiceClient,
            ServiceClientTracingLogAdapter logAdapter,
            IClientCredentialStorage credStorage,
            ILogProvider logProvider,
            IClientIdentity clientIdentity,
            IExecutionEnvironment executionEnvironment,
            ISppSettingsService sppSettingsService)
        {
            _serviceClientTokenProvider = serviceClientTokenProvider ?? throw new ArgumentNullException(nameof(serviceClientTokenProvider));
            _dataServiceClient = dataServiceClient ?? throw new ArgumentNullException(nameof(dataServiceClient));
            _logger = logProvider ?? throw new ArgumentNullException(nameof(logProvider));
            _credStorage = credStorage ?? throw new ArgumentNullException(nameof(credStorage));
            _clientIdentity = clientIdentity ?? throw new ArgumentNullException(nameof(clientIdentity));
            _executionEnvironment = executionEnvironment ?? throw new ArgumentNullException(nameof(executionEnvironment));
            _sppSettingsService = sppSettingsService ?? throw new ArgumentNullException(nameof(sppSettingsService));

            ServiceClientTracing.AddTracingInterceptor(logAdapter);
            ServiceClientTracing.IsEnabled = true;
        }

        /// <summary>
        /// GetServiceToken is evaluated as an argument before the post. A token failure therefore
        /// throws before any request is sent, and it reaches the caller uncaught.
        /// </summary>
        public void SecurePrinterProvisioningInstalledResponse(InstallResponse response)
        {
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningInstalledResponse] API Call: -> POST");
            _dataServiceClient.SecurePrinterProvisioningInstalledResponseAsync(GetServiceToken(), response).GetAwaiter().GetResult();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningInstalledResponse] API Call: <- POST");
        }
        public void SecurePrinterProvisioningPingResponse(PingResponse response)
        {
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningPingResponse] API Call: -> POST");
            _dataServiceClient.SecurePrinterProvisioningPingResponseAsync(GetServiceToken(), response).GetAwaiter().GetResult();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningPingResponse] API Call: <- POST");
        }

        /// <summary>
        /// Only a result that reports a success status is stamped; a null response, a null result
        /// or a failed result is left unchanged. A missing Parameters dictionary is created first
        /// so the indexer writes cannot hit null. Keys that already exist are overwritten rather
        /// than duplicated.
        /// </summary>
        private void SetPrinterProvisioningInstallReponseAdditionalValues(InstallResponse response)
        {
            if (response != null)
            {
                if (response.Result?.IsSuccessStatusCode == true)
                {
                    if (response.Result.Parameters == null)
                        response.Result.Parameters = new Dictionary<string, string>();
                    response.Result.Parameters["DeviceScoutId"] = _clientIdentity.MachineId.ToString();
                    response.Result.Parameters["DeploymentConnector"] = _executionEnvironment.HostName ?? "";
                    response.Result.Parameters["CloudSecured"] = "0";
                    // This is the name of the process entry assembly, not the assembly containing
                    // this class.
                    response.Result.Parameters["SecuredAssembly"] = Assembly.GetEntryAssembly().GetName().Name;
                    response.Result.Parameters["SecuredVersion"] = _executionEnvironment.AssemblyVersion ?? "";
                }
            }
        }

        /// <summary>
        /// A generic callback post. Only an InstallResponse payload is enriched; other payload
        /// types are sent as given. If the first attempt fails with invalid_client, either as the
        /// message or as the inner exception's message, the credentials are reset and the post is
        /// repeated once. Any other exception, or a failure of the retry, propagates to the caller.
        /// </summary>
        public void SecurePrinterProvisioningResponse<T>(string callbackUriFragment, T response)
        {
            // The enrichment mutates the caller's object in place, so the caller sees the added
            // parameters after this call.
            if ((response is InstallResponse) && (response != null))
                SetPrinterProvisioningInstallReponseAdditionalValues(response as InstallResponse);

            try
            {
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningResponse] API Call: -> POST");
                _dataServiceClient.SecurePrinterProvisioningResponseAsync(GetServiceToken(), callbackUriFragment, response).GetAwaiter().GetResult();
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningResponse] API Call: <- POST");
            }
            catch (Exception e) when (e.Message == "invalid_client" || e.InnerException?.Message == "invalid_client")
            {
                // If the credential store does not implement IResetClientCredentials, nothing is
                // purged, and the retry runs with the same stored credentials.
                _logger.Runtime.LogError(Vendor.Unknown, $"Failed to acquire AccessToken due to invalid client credentials. Purging client credentials.");
                (_credStorage as IResetClientCredentials)?.ResetClientCredentials();

                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningResponse] API Call: -> POST");
                // GetServiceToken is called again here, so the retry requests a new token instead
                // of reusing the failed attempt's.
                _dataServiceClient.SecurePrinterProvisioningResponseAsync(GetServiceToken(), callbackUriFragment, response).GetAwaiter().GetResult();
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningResponse] API Call: <- POST");
            }
        }

        public void SecurePrinterProvisioningUninstalledResponse(UninstallResponse response)
        {
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningUninstalledResponse] API Call: -> POST");
            _dataServiceClient.SecurePrinterProvisioningUninstalledResponseAsync(GetServiceToken(), response).GetAwaiter().GetResult();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningUninstalledResponse] API Call: <- POST");
        }

        /// <summary>
        /// Unlike the other posts, this one passes the workflow id alongside the payload. Token and
        /// service failures propagate uncaught.
        /// </summary>
        public void SecurePrinterLogExecutionProgress(string workflowId, ExecutionProgress progress)
        {
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterLogExecutionProgress] API Call: -> POST");
            _dataServiceClient.SecurePrinterProvisioningExecutionProgressAsync(GetServiceToken(), workflowId, progress).GetAwaiter().GetResult();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterLogExecutionProgress] API Call: <- POST");
        }

        public void SecurePrinterProvisioningValidatedInstallResponse(ValidatedInstallResponse response)
        {
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningValidatedInstallResponse] API Call: -> POST");
            _dataServiceClient.SecurePrinterProvisioningValidatedInstallResponseAsync(GetServiceToken(), response).GetAwaiter().GetResult();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SecurePrinterProvisioningValidatedInstallResponse] API Call: <- POST");
        }

        /// <summary>
        /// The customer comes from the client identity, not from the caller, so every post that
        /// uses this helper runs under the configured customer. The method blocks the calling
        /// thread until the token arrives.
        /// </summary>
        private string GetServiceToken()
        {
            return _serviceClientTokenProvider.GetTokenAsync(_clientIdentity.CustomerId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Unlike GetDeviceCredentials, this method catches nothing and returns the service
        /// response object as it arrives.
        /// </summary>
        public PrinterCredentialsResponse GetPrinterCredentials(Guid customerId, Guid assetId, string manufacturer)
        {
            var serviceToken = _serviceClientTokenProvider.GetTokenAsync(customerId).GetAwaiter().GetResult();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.GetPrinterCredentials] API Call: -> GET");
            var credentials = _dataServiceClient.GetCredentialsAsync(serviceToken, assetId, manufacturer).GetAwaiter().GetResult();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.GetPrinterCredentials] API Call: <- GET");
            return credentials;
        }

        /// <summary>
        /// Flattens the response into a map from credential Id to a one-entry map from Username to
        /// Passwords. For example, credentials with Ids a and b produce two outer entries, each
        /// holding a single username key. Any exception is logged and swallowed, so the caller
        /// receives whatever entries were added before the failure, which may be none.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> GetDeviceCredentials(Guid customerId, Guid assetId, string manufacturer)
        {
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.GetDeviceCredentials] called.");

            var resultsMap = new Dictionary<string, Dictionary<string, List<string>>>();

            try
            {
                var serviceToken = _serviceClientTokenProvider.GetTokenAsync(customerId).GetAwaiter().GetResult();
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.GetDeviceCredentials] API Call: -> GET");
                var credentials = _dataServiceClient.GetCredentialsAsync(serviceToken, assetId, manufacturer).GetAwaiter().GetResult();
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.GetDeviceCredentials] API Call: <- GET");

                foreach (var credential in credentials?.PrinterCredentials)
                {
                    // Dictionary.Add throws on a repeated credential Id. The catch below then ends
                    // the loop, and entries added earlier are kept.
                    resultsMap.Add(credential.Id, new Dictionary<string, List<string>> { { credential.Username, credential.Passwords } });
                }
            }
            catch (Exception e)
            {
                // When the message mentions NotImplementedException, the error is logged without
                // the exception object, which keeps the stack trace out of the log. Every other
                // error is logged with the full exception.
                if (!e.Message.Contains("NotImplementedException"))
                {
                    _logger.Runtime.LogError(Vendor.Unknown, e, $"[SppDeploymentService.GetDeviceCredentials] Exception caught {e.Message}");
                }
                else
                {
                    _logger.Runtime.LogError(Vendor.Unknown, $"[SppDeploymentService.GetDeviceCredentials] Exception caught {e.Message}");
                }
            }

            return resultsMap;
        }

        /// <summary>
        /// Tells the service which stored password to prefer for the asset. Failures are only
        /// logged and never reach the caller, so a return from this method does not show that the
        /// call succeeded.
        /// </summary>
        public void SetPreferredDeviceCredential(Guid customerId, Guid assetId, string passwordId)
        {
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SetPreferredDeviceCredential] called.");
            try
            {
                var serviceToken = _serviceClientTokenProvider.GetTokenAsync(customerId).GetAwaiter().GetResult();
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SetPreferredDeviceCredential] API Call: -> POST");
                _dataServiceClient.SetPreferredCredentialAsync(serviceToken, assetId, passwordId)
                    .GetAwaiter().GetResult();
                _logger.Runtime.LogVerbose(Vendor.Unknown, $"[SppDeploymentService.SetPreferredDeviceCredential] API Call: <- POST");
            }
            catch (Exception e)
            {
                if (!e.Message.Contains("NotImplementedException"))
                {
                    _logger.Runtime.LogError(Vendor.Unknown, e, $"[SppDeploymentService.SetPreferredDeviceCredential] Exception caught " + e.Message);
                }
                else
                {
                    _logger.Runtime.LogError(Vendor.Unknown, $"[SppDeploymentService.SetPreferredDeviceCredential] Exception caught " + e.Message);
                }
            }
        }

        /// <summary>
        /// Returns null both when the settings lookup throws and when it returns null itself.
        /// Callers therefore cannot tell the two cases apart, and null simply means no theme name
        /// was obtained.
        /// </summary>
        public string GetThemeName(Guid customerId)
        {
            string retVal = null;
            try
            {
                retVal = _sppSettingsService.GetThemeNameAsync(customerId).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.Unknown, e, $"[SppDeploymentService.GetThemeName] Unable to get theme name for customer " + customerId.ToString() + ", using default.");
            }
            return retVal;
        }
    }
}
