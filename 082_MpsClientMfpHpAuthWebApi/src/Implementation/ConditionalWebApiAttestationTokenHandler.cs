/*
 * Makes the inherited device attestation-token check switchable. On each request it asks the
 * validation settings whether asset-token validation is required. If it is, the base class's
 * checking SendAsync runs; if not, the request goes straight to the next handler.
 */
using Microsoft.Extensions.Logging;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Implementation
{
    public class ConditionalWebApiAttestationTokenHandler : WebApiAttestationTokenHandler, IConditionalWebApiAttestationTokenHandler
    {
        private IAttestationTokenValidationSettings _attestationTokenValidationSettings;
        public ConditionalWebApiAttestationTokenHandler(IAttestationTokenValidationSettings attestationTokenValidationSettings,
           IAssetTokenValidator assetTokenValidator, ILogger logger)
           : base(assetTokenValidator, logger)
        {

            _attestationTokenValidationSettings = attestationTokenValidationSettings;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The settings check is waited on synchronously through Result. It is re-evaluated on
            // every request, and the request thread blocks until it completes.
            if (_attestationTokenValidationSettings.CheckIsAssetTokenValidationRequiredAsync().Result)
            {
                return base.SendAsync(request, cancellationToken);
            }
            else
            {
                // ContinueProcessing reaches DelegatingHandler.SendAsync directly, so the base
                // class's token validation never runs on this path.
                return ContinueProcessing(request, cancellationToken);
            }
        }
    }
}
