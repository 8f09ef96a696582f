/*
 * Fetches the permissions for a token from the iMFP data service client and returns them
 * unchanged. Any exception is logged under the Hp vendor tag and then rethrown.
 */
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface;
using Evritro.MpsClientMfpHpDeviceAuth.Helper;
using ElteLix.Mps.Client.Mfp.Constants;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Implementation
{
    public class SppAuthorizationService : ISppAuthorizationService
    {
        private readonly ILogger<SppAuthorizationService> _logger;
        private readonly IiMFPDataServiceClient _dataServiceClient;

        public SppAuthorizationService(ILogger<SppAuthorizationService> logger, IiMFPDataServiceClient dataServiceClient)
        {
            _logger = logger;
            _dataServiceClient = dataServiceClient;
        }

        public async Task<Permissions> GetPermissionsAsync(string token)
        {
            try
            {
                // default(Guid?) is null, so the optional Guid argument is passed empty.
                return await _dataServiceClient.GetPermissionsAsync(token, default(Guid?));
            }
            catch(Exception ex)
            {
                _logger.Log(LogLevel.Error, default(EventId), Vendor.Hp, ex, (vendor, exception) => Formatter.Format("Exception caught in SppAuthorizationService while calling GetPermissionsAsync", null));
                // A bare throw keeps the original stack trace, so callers see where the client
                // call failed.
                throw;
            }
        }
    }
}
