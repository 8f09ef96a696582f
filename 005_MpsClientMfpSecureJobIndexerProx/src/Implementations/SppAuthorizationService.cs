/*
 * Fetches a device's permissions from the iMFP data service using an SPP access token. Verbose log
 * lines mark each call's start and end, and any failure is logged and rethrown.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    /// <summary>
    /// Service that handles authorization calls.
    /// </summary>
    public class SppAuthorizationService : ISppAuthorizationService
    {
        private readonly ILogProvider _logger;
        private readonly IiMFPDataServiceClient _dataServiceClient;

        public SppAuthorizationService(ILogProvider logger, IiMFPDataServiceClient dataServiceClient)
        {
            _logger = logger;
            _dataServiceClient = dataServiceClient;
        }

        /// <summary>
        /// Gets the permissions of the device using the spp access token.
        /// </summary>
        /// <param name="token">The spp access token.</param>
        /// <returns>The Permissions</returns>
        public async Task<Permissions> GetPermissionsAsync(string token)
        {
            try
            {
                _logger.Runtime.LogVerbose(Vendor.Mfp, "[SppAuthorizationService.GetPermissionsAsync] API Call: -> GET");

                // The token is passed through unchanged; this class makes no check on it before
                // the call.
                var permissions = await _dataServiceClient.GetPermissionsAsync(token);

                _logger.Runtime.LogVerbose(Vendor.Mfp, "[SppAuthorizationService.GetPermissionsAsync] API Call: <- GET");

                return permissions;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with `throw;`, so the caller gets the
                // original exception type and stack trace.
                _logger.Runtime.LogError(Vendor.Mfp, ex, "Exception caught in SppAuthorizationService while calling GetPermissionsAsync");

                throw;
            }
        }
    }
}
