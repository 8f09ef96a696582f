/*
 * Forwards billing requests (balance, copy counts, cost centers and selected payment) to the
 * data-service client and writes a verbose log entry before and after each call. Methods that take
 * an AccessToken pass on only its AccessToken string. Balance and cost-center lookups replace a
 * null reply with an empty object; the other calls return the client's result unchanged.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class UserBillingService : IUserBillingService
    {
        private readonly IiMFPDataServiceClient _dataServiceClient;

        private readonly ILogProvider _logger;

        public UserBillingService(IiMFPDataServiceClient dataServiceClient, ILogProvider logProvider)
        {
            // Both dependencies are required, so a null argument fails at construction rather than
            // on first use.
            _dataServiceClient = dataServiceClient ?? throw new ArgumentNullException(nameof(dataServiceClient));
            _logger = logProvider ?? throw new ArgumentNullException(nameof(logProvider));
        }

        public async Task<UserBalance> GetUserBalanceAsync(AccessToken token)
        {
            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.GetUserBalanceAsync] API Call: -> GET");
            var response = await _dataServiceClient.GetUserBalanceAsync(token.AccessToken);
            // A null balance from the client becomes a default UserBalance, so callers always
            // receive an object.
            response ??= new UserBalance();

            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.GetUserBalanceAsync] API Call: <- GET");
            return response;
        }

        /// <summary>
        /// Takes a raw token string rather than an AccessToken and returns the nested dictionaries
        /// with no null fallback.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, int>>>>> GetCopyCountAsync(string token)
        {
            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.GetCopyCountAsync] API Call: -> GET");
            var response = await _dataServiceClient.GetCopyCountAsync(token);

            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.GetCopyCountAsync] API Call: <- GET");
            return response;
        }

        public async Task<PagedQueryResponse<CostCenter>> GetCostCentersAsync(AccessToken token, string codeLike, int amount)
        {
            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.GetCostCentersAsync] API Call: -> GET");
            var response = await _dataServiceClient.GetCostCentersAsync(token.AccessToken, codeLike, amount);

            // A null reply becomes an empty page built from an empty list.
            response ??= new PagedQueryResponse<CostCenter>(new List<CostCenter>());

            _logger.Runtime.LogVerbose(Vendor.Undefined, $"[UserBillingService.GetCostCentersAsync] API Call: <- GET");
            return response;
        }

        public Task<SelectedPayment> SetSelectedPayment(AccessToken token, SelectedPayment request)
        {
            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.SetSelectedPayment] API Call: -> POST");
            // The client's task is returned without being awaited, so the second log entry is
            // written once the call has started, not when it completes.
            var response = _dataServiceClient.SetSelectedPayment(token.AccessToken, request);

            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.SetSelectedPayment] API Call: <- POST");
            return response;
        }

        public Task<SelectedPayment> GetSelectedPayment(AccessToken token)
        {
            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.GetSelectedPayment] API Call: -> GET");
            var response = _dataServiceClient.GetSelectedPayment(token.AccessToken);

            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserBillingService.GetSelectedPayment] API Call: <- GET");
            return response;
        }
    }
}
