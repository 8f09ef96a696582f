/*
 * Fetches user info from the data-service client using the token's AccessToken string, logs before
 * and after the call, and returns an empty UserInfo when the client yields null.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class UserInfoService : IUserInfoService
    {
        private readonly IiMFPDataServiceClient _dataServiceClient;

        private readonly ILogProvider _logger;

        public UserInfoService(IiMFPDataServiceClient dataServiceClient, ILogProvider logProvider)
        {
            _dataServiceClient = dataServiceClient ?? throw new ArgumentNullException(nameof(dataServiceClient));
            // Null dependencies throw ArgumentNullException here, so later calls can use both
            // fields without checks.
            _logger = logProvider ?? throw new ArgumentNullException(nameof(logProvider));
        }

        public async Task<UserInfo> GetUserInfoAsync(AccessToken token)
        {
            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserInfoService.GetUserInfoAsync] API Call: -> GET");
            var response = await _dataServiceClient.GetUserInfoAsync(token.AccessToken);
            // Callers receive a default UserInfo object instead of null and can read its members
            // directly.
            response ??= new UserInfo();

            _logger.Runtime.LogVerbose(Vendor.Undefined, "[UserInfoService.GetUserInfoAsync] API Call: <- GET");
            return response;
        }
    }
}
