/*
 * Answers whether email authentication is enabled for a customer by forwarding the question to the
 * settings service.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.IdentityModel;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class MfpAuthenticationClientSettings : IMfpAuthenticationClientSettings
    {
        private readonly ISppSettingsService _settingsService;

        public MfpAuthenticationClientSettings(ISppSettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        /// <summary>
        /// The service's result is returned unchanged, and any exception it throws surfaces through
        /// this method's task.
        /// </summary>
        public async Task<bool> GetIsEmailAuthenticationEnabled(Guid customerId)
        {
            return await _settingsService.GetEmailAuthenticationEnabledAsync(customerId);
        }
    }
}
