/*
 * Sends custom OAuth-style requests through an HttpMessageInvoker using IdentityModel request and
 * response types. The digest, delegation and extended token-exchange methods build a new request
 * from the caller's, add grant_type and their own parameters, and hand it to RequestTokenAsync.
 * The other methods force POST, add parameters, call Prepare, send the message themselves and
 * parse the reply with ProtocolResponse.FromHttpResponseAsync, turning any exception during send
 * or parse into an error response. Every method adds its parameters outside any try block, so a
 * failure while building the request reaches the caller as an exception.
 */
using IdentityModel.Client;
using Evritro.IdentityModel.Messages;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.IdentityModel.Extensions
{
    public static class HttpClientTokenRequestExtensions
    {
        public static async Task<TokenResponse> RequestDigestTokenAsync(
            this HttpMessageInvoker client,
            DigestTokenRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var digestRequest = new DigestTokenRequest(request);
            // Adds grant_type=digest; scope is optional, so a null or empty Scope is left out of
            // the form.
            digestRequest.Parameters.AddRequired("grant_type", "digest");
            digestRequest.Parameters.AddOptional("scope", request.Scope);

            // RequestTokenAsync sets POST and prepares the request itself, so this path needs no
            // Prepare call.
            return await client
                .RequestTokenAsync(digestRequest, cancellationToken)
                .ConfigureAwait(false);
        }

        public static async Task<TokenResponse> RequestDelegationTokenAsync(
            this HttpMessageInvoker client,
            DelegationTokenRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var delegationRequest = new DelegationTokenRequest(request);
            delegationRequest.Parameters.AddRequired("grant_type", "urn:mps:oauth:grant-type:delegation");
            // The caller's Token is required for the delegation grant; scope again stays optional.
            delegationRequest.Parameters.AddRequired("token", request.Token);
            delegationRequest.Parameters.AddOptional("scope", request.Scope);

            return await client
                .RequestTokenAsync(delegationRequest, cancellationToken)
                .ConfigureAwait(false);
        }

        public static async Task<OtpTokenResponse> RequestCardRegistrationCodeAsync(
            this HttpMessageInvoker client,
            OtpTokenRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Working on the clone keeps the parameters added below off the caller's request
            // object.
            var cardRequest = request.Clone();
            cardRequest.Method = HttpMethod.Post;
            cardRequest.Parameters.AddRequired("urn:mps:oauth:otp:provider", "card-registration");
            cardRequest.Parameters.AddRequired("urn:mps:oauth:otp:type", "totp");
            cardRequest.Parameters.AddRequired("urn:mps:oauth:otp:secret", request.Secret);
            // Prepare builds the request content from the parameters and client credentials. It
            // must run after the last parameter is added, because SendAsync posts the message
            // exactly as it stands.
            cardRequest.Prepare();

            try
            {
                var response = await client
                    .SendAsync(cardRequest, cancellationToken)
                    .ConfigureAwait(false);

                return await ProtocolResponse
                    .FromHttpResponseAsync<OtpTokenResponse>(response)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // Network, cancellation and parsing failures all land here and come back as a
                // response carrying the exception instead of propagating.
                return ProtocolResponse.FromException<OtpTokenResponse>(exception);
            }
        }

        public static async Task<OtpClaimResponse> RequestOtpClaimAsync(
            this HttpMessageInvoker client,
            OtpClaimRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var otpRequest = new OtpClaimRequest(request);
            otpRequest.Method = HttpMethod.Post;
            // Only the caller's Token is added here; sending and error handling follow the
            // card-registration flow above.
            otpRequest.Parameters.AddRequired("token", request.Token);
            otpRequest.Prepare();

            try
            {
                var response = await client
                    .SendAsync(otpRequest, cancellationToken)
                    .ConfigureAwait(false);

                return await ProtocolResponse
                    .FromHttpResponseAsync<OtpClaimResponse>(response)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                return ProtocolResponse.FromException<OtpClaimResponse>(exception);
            }
        }

        /// <summary>
        /// Identical to the user revocation below except for the parameter name under which
        /// SubjectId is posted.
        /// </summary>
        public static async Task<RevocationResponse> RequestClientRevocationAsync(
            this HttpMessageInvoker client,
            ClientRevocationRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var revocationRequest = request.Clone();
            revocationRequest.Method = HttpMethod.Post;
            revocationRequest.Parameters.AddRequired("urn:mps:revocation:client-id", request.SubjectId);
            revocationRequest.Prepare();

            try
            {
                var response = await client
                    .SendAsync(revocationRequest, cancellationToken)
                    .ConfigureAwait(false);

                return await ProtocolResponse
                    .FromHttpResponseAsync<RevocationResponse>(response)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                return ProtocolResponse.FromException<RevocationResponse>(exception);
            }
        }

        public static async Task<RevocationResponse> RequestUserRevocationAsync(
            this HttpMessageInvoker client,
            UserRevocationRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var revocationRequest = request.Clone();
            revocationRequest.Method = HttpMethod.Post;
            revocationRequest.Parameters.AddRequired("urn:mps:revocation:subject-id", request.SubjectId);
            revocationRequest.Prepare();

            try
            {
                var response = await client
                    .SendAsync(revocationRequest, cancellationToken)
                    .ConfigureAwait(false);

                return await ProtocolResponse
                    .FromHttpResponseAsync<RevocationResponse>(response)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                return ProtocolResponse.FromException<RevocationResponse>(exception);
            }
        }

        public static async Task<TokenResponse> RequestExtendedTokenExchangeTokenAsync(
            this HttpMessageInvoker client,
            ExtendedTokenExchangeRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var exchangeRequest = request.Clone<ExtendedTokenExchangeRequest>();
            // Only grant_type is required; each of the eleven other fields is optional, so any
            // null or empty field is simply left out of the form.
            exchangeRequest.Parameters.AddRequired("grant_type", "urn:ietf:params:oauth:grant-type:token-exchange");
            exchangeRequest.Parameters.AddOptional("subject_token", request.SubjectToken);
            exchangeRequest.Parameters.AddOptional("subject_issuer", request.SubjectIssuer);
            exchangeRequest.Parameters.AddOptional("subject_token_type", request.SubjectTokenType);
            exchangeRequest.Parameters.AddOptional("resource", request.Resource);
            exchangeRequest.Parameters.AddOptional("audience", request.Audience);
            exchangeRequest.Parameters.AddOptional("scope", request.Scope);
            exchangeRequest.Parameters.AddOptional("requested_token_type", request.RequestedTokenType);
            exchangeRequest.Parameters.AddOptional("requested_issuer", request.RequestedIssuer);
            exchangeRequest.Parameters.AddOptional("requested_subject", request.RequestedSubject);
            exchangeRequest.Parameters.AddOptional("actor_token", request.ActorToken);
            exchangeRequest.Parameters.AddOptional("actor_token_type", request.ActorTokenType);

            return await client
                .RequestTokenAsync(exchangeRequest, cancellationToken)
                .ConfigureAwait(false);
        }
    }
}
