/*
 * Declares the billing calls that UserBillingService forwards to the data service.
 */
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface IUserBillingService
    {
        Task<UserBalance> GetUserBalanceAsync(AccessToken token);

        Task<PagedQueryResponse<CostCenter>> GetCostCentersAsync(AccessToken token, string codeLike, int amount);

        Task<SelectedPayment> SetSelectedPayment(AccessToken token, SelectedPayment request);

        Task<SelectedPayment> GetSelectedPayment(AccessToken token);

        /// <summary>
        /// This is the only call here that takes a plain string token; its result nests four
        /// dictionary levels that end in integer counts.
        /// </summary>
        Task<Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, int>>>>> GetCopyCountAsync(string token);
    }
}
