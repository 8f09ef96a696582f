/*
 * Fluent helpers that fill an IdentityModel TokenRequest for the service's custom grants.
 * SetTokenEndpoint writes the address with a required customer id. Most grant methods set
 * GrantType, merge their fixed fields into Parameters, then merge the extra object's properties,
 * and return the same request so calls can be chained. The card, pin, email-pin and pin-code
 * logins only choose a provider string and delegate to the external-login grant. None of the
 * methods send anything; they only change and return the request.
 */
using System;
using System.Collections.Generic;
using IdentityModel.Client;
using Evritro.Net.Http;

namespace Evritro.IdentityModel.Extensions
{
    public static class TokenRequestExtensions
    {
        /// <summary>
        /// Builds the request address from a base uri and a customer id and returns the same
        /// request for chaining. The uri itself is not checked.
        /// </summary>
        public static TokenRequest SetTokenEndpoint(this TokenRequest request, string uri, Guid? customerId = null)
        {
            // Both null and Guid.Empty are rejected with ArgumentNullException, so the optional
            // parameter is required in practice.
            if (customerId == null || customerId == Guid.Empty)
            {
                throw new ArgumentNullException(nameof(customerId), "Customer Id must not be null or empty");
            }

            // The template appends customerId after uri as a customer_id query parameter, and
            // Replace then renames it, so uri X and id G give X?customer-id=G. Replace runs over
            // the whole address, so any customer_id= already inside uri is renamed too.
            request.Address = UriTemplate.Resolve("{+uri}{?customer_id}", new Dictionary<string, object>
            {
                ["uri"] = uri,
                ["customer_id"] = customerId
            }).Replace("customer_id=", "customer-id=");

            return request;
        }

        #region Resource Owner Login Extensions

        /// <summary>
        /// Authenticate a resource owner via external login
        /// </summary>
        public static TokenRequest RequestResourceOwnerLoginGrantAsync(
            this TokenRequest request,
            string providerKey,
            string provider = "managed-print-solutions",
            string scope = null,
            object extra = null)
        {
            // Every external-login variant shares this grant type, and only the provider field
            // tells them apart. The fixed fields are merged before extra, and scope is passed even
            // when it is null.
            request.GrantType = "urn:mps:oauth:grant-type:external-login-authentication";
            request.Parameters = request.Parameters
                .Merge(new Dictionary<string, string>
                {
                    {"urn:mps:oauth:external-login-authentication:provider", provider},
                    {"urn:mps:oauth:external-login-authentication:provider-id", providerKey},
                    {"scope", scope}
                })
                .Merge(Helpers.ObjectToDictionary(extra));

            return request;
        }

        /// <summary>
        /// Authenticate a resource owner via card login
        /// </summary>
        public static TokenRequest RequestResourceOwnerCardLoginGrantAsync(
            this TokenRequest request,
            string providerKey,
            string scope = null,
            object extra = null)
        {
            // The card, pin, email-pin and pin-code logins differ only in the provider value
            // passed here. providerKey carries the caller's key for that provider.
            return request.RequestResourceOwnerLoginGrantAsync(providerKey, "managed-print-solutions:card", scope, extra);
        }

        /// <summary>
        /// Authenticate a resource owner via pin login
        /// </summary>
        public static TokenRequest RequestResourceOwnerPinLoginGrantAsync(
            this TokenRequest request,
            string providerKey,
            string scope = null,
            object extra = null)
        {
            return request.RequestResourceOwnerLoginGrantAsync(providerKey, "managed-print-solutions:pin", scope, extra);
        }

        public static TokenRequest RequestResourceOwnerEmailPinLoginGrantAsync(
            this TokenRequest request,
            string providerKey,
            string scope = null,
            object extra = null)
        {
            return request.RequestResourceOwnerLoginGrantAsync(providerKey, "managed-print-solutions:email-pin", scope,
                extra);
        }

        #endregion

        #region Resource Owner Digest Authentication

        /// <summary>
        /// Authenticates a resource owner using digest authentication.
        /// </summary>
        public static TokenRequest RequestResourceOwnerDigestAsync(
            this TokenRequest request,
            Dictionary<string, string> digestChallengeResponse,
            object extra = null)
        {
            // Unlike the other grants, the challenge response and extra are merged with each other
            // first, and that result is merged into Parameters.
            request.GrantType = "digest";
            request.Parameters = request.Parameters.Merge(digestChallengeResponse.Merge(Helpers.ObjectToDictionary(extra)));
            return request;
        }

        #endregion

        #region OTP

        /// <summary>
        /// Authorizes a subject id for a OTP login
        /// </summary>
        public static TokenRequest RequestOtpAuthorizeAsync(
            this TokenRequest request,
            string subjectId,
            string scope = null,
            object extra = null)
        {
            // Whitespace-only ids are rejected as well, still as ArgumentNullException.
            if (string.IsNullOrWhiteSpace(subjectId))
            {
                throw new ArgumentNullException(nameof(subjectId));
            }

            request.GrantType = "urn:mps:oauth:grant-type:otp:authorize";
            request.Parameters = request.Parameters
                .Merge(new Dictionary<string, string>
                {
                    {"sub", subjectId},
                    {"scope", scope}
                })
                .Merge(Helpers.ObjectToDictionary(extra));
                
            return request;
        }

        /// <summary>
        /// Provides a authorization code for obtaining claims
        /// </summary>
        public static TokenRequest RequestOtpAuthorizationCodeAsync(
            this TokenRequest request,
            string code,
            string scope = null,
            object extra = null)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                throw new ArgumentNullException(nameof(code));
            }

            // Same shape as the authorize grant, with code in place of sub under a separate grant
            // type. A blank or whitespace code throws before the request is touched.
            request.GrantType = "urn:mps:oauth:grant-type:otp:authorization_code";
            request.Parameters = request.Parameters
                .Merge(new Dictionary<string, string>
                {
                    {"code", code},
                    {"scope", scope}
                })
                .Merge(Helpers.ObjectToDictionary(extra));

            return request;
        }

        #endregion

        #region Secure Asset

        public static TokenRequest RequestSecureAssetTokenAsync(
            this TokenRequest request,
            string assetId,
            string customerId,
            string scope = null,
            object extra = null)
        {
            // Both ids must hold non-whitespace text. The asset id is checked first, so when both
            // are blank the exception names assetId.
            if (string.IsNullOrWhiteSpace(assetId))
            {
                throw new ArgumentNullException(nameof(assetId));
            }

            if (string.IsNullOrWhiteSpace(customerId))
            {
                throw new ArgumentNullException(nameof(customerId));
            }

            request.GrantType = "urn:mps:oauth:grant-type:secure-asset-token";
            // The asset and customer ids travel under urn claim keys rather than plain parameter
            // names, next to scope.
            request.Parameters = request.Parameters
                .Merge(new Dictionary<string, string>
                {
                    {"urn:mps:claim:secure-asset-id", assetId},
                    {"urn:mps:claim:customer-id", customerId},
                    {"scope", scope}
                })
                .Merge(Helpers.ObjectToDictionary(extra));

            return request;
        }

        #endregion

        #region Resource Owner Password

        public static TokenRequest RequestResourceOwnerPasswordAsync(
            this TokenRequest request,
            string userName,
            string password,
            string scope = null,
            object extra = null)
        {
            request.GrantType = "scope";
            // The credentials and scope go in as form fields beside grant_type, ahead of the extra
            // values.
            request.Parameters = request.Parameters
                .Merge(new Dictionary<string, string>
                {
                    {"grant_type", "password"},
                    {"username", userName},
                    {"password", password},
                    {"scope", scope}
                })
                .Merge(Helpers.ObjectToDictionary(extra));

            return request;
        }

        #endregion

        #region Pin Code

        public static TokenRequest RequestResourceOwnerPinCodeLoginGrantAsync(
            this TokenRequest request,
            string providerKey,
            string scope = null,
            object extra = null)
        {
            // Delegates like the card, pin and email-pin logins, with the pin-code provider value.
            return request.RequestResourceOwnerLoginGrantAsync(providerKey, "managed-print-solutions:pin-code", scope,
                extra);
        }

        #endregion
    }
}
