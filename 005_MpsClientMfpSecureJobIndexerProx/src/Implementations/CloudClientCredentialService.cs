/*
 * Supplies the site service's client credentials. The secret is fetched from credstash on first
 * use and cached in memory until ResetClientCredentials clears it. The credstash lookup key is
 * built from the fixed client id and shared secret joined by a colon, run through the Sha256
 * extension, then written as lowercase hex.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Text;
    using System.Threading.Tasks;
    using Evritro.Mps.Credstash;
    using Evritro.Rest;
    using ILogProvider = ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider;
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Extensions;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    public class CloudClientCredentialService : IClientCredentialStorage, IResetClientCredentials
    {
        private readonly ICredstash _credstash;
        private readonly ILogProvider _logger;
        private IClientCredentials _clientCredentials;
        private const string MfpSiteService_ClientId = "YOUR_CLIENT_ID";
        private const string MfpSiteService_SharedSecret = "YOUR_SHARED_SECRET";

        public CloudClientCredentialService(ICredstash credstash, ILogProvider logger)
        {
            _credstash = credstash ?? throw new ArgumentNullException(nameof(credstash));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Each read of this property runs the lookup. After the first success, that lookup returns
        /// the cached instance.
        /// </summary>
        public Task<IClientCredentials> ClientCredentials => GetClientCredentialsAsync();

        public void ResetClientCredentials()
        {
            _clientCredentials = null;
        }

        private async Task<IClientCredentials> GetClientCredentialsAsync()
        {
            if (_clientCredentials != null)
            {
                return _clientCredentials;
            }

            try
            {
                // BitConverter.ToString yields dash-separated uppercase pairs such as 3F-A0.
                // Removing the dashes and lowercasing turns that into 3fa0, which is the form used
                // as the credstash key.
                var clientCredentialsKey = BitConverter
                    .ToString(Encoding.UTF8.GetBytes(MfpSiteService_ClientId + ":" + MfpSiteService_SharedSecret).Sha256())
                    .Replace("-", string.Empty)
                    .ToLowerInvariant();

                var clientSecret = await _credstash.GetSecret(clientCredentialsKey);

                // The field is assigned only on success. A failed fetch leaves it null, so the
                // next read tries credstash again.
                return _clientCredentials = new ClientCredentials {ClientId = MfpSiteService_ClientId, ClientSecret = clientSecret};
            }
            catch (Exception exception)
            {
                _logger.Runtime.LogError(Constants.Vendor.SELLAVEX, $"Failed once getting client credentials - {exception.Message}");
                // The error is rethrown after logging, so callers see the failure and no
                // credentials are cached.
                throw;
            }
        }
    }
}
