/*
 * Checks WebDAV Basic credentials: the user name must be this client's customer id as a GUID and
 * the password must pass asset token validation.
 */
using System;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.WebDav.Interfaces;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.WebDav.Implementation
{
    internal class WebDavAssetTokenValidator : IWebDavValidator
    {
        private readonly IAssetTokenValidator _assetTokenValidator;
        private readonly IClientIdentity _clientIdentity;

        public WebDavAssetTokenValidator(IAssetTokenValidator assetTokenValidator, IClientIdentity clientIdentity)
        {
            _assetTokenValidator = assetTokenValidator;
            _clientIdentity = clientIdentity;
            
        }

        public void Validate(System.Net.HttpListenerBasicIdentity identity)
        {
            // A name that is not a GUID leaves customerId as Guid.Empty, which is then compared
            // like any other value.
            Guid.TryParse(identity.Name, out var customerId);
            // The customer check runs first, so a mismatch throws before the token is validated.
            ValidateCustomerId(customerId);
            _assetTokenValidator.ValidateToken(identity.Password);
        }

        private void ValidateCustomerId(Guid customerId)
        {
            if (_clientIdentity.CustomerId != customerId)
            {
                throw new Exception("Customer id not matched.");
            }
        }
    }
}
