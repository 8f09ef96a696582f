/*
 * Validates an access token, taken either directly or from the password part of a Basic auth
 * header, and signals failure only by throwing. ValidateBasicAuthHeader passes the header to the
 * injected parser, wraps any parse exception, then hands the password to ValidateToken.
 * ValidateToken waits on the injected authenticator and throws when its response reports an error.
 * GetException prefixes each message with the calling member's name.
 */
using System;
using Evritro.IdentityModel;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using System.Runtime.CompilerServices;

namespace ElteLix.Mps.Client.Mfp.AssetTokenValidator
{
    public class AssetTokenValidator: IAssetTokenValidator
    {
        private readonly IAccessTokenAuthenticator _accessTokenAuthenticator;
        private readonly IBasicAuthHeaderParser _basicAuthHeaderParser;

        public AssetTokenValidator(IBasicAuthHeaderParser basicAuthHeaderParser, IAccessTokenAuthenticator accessTokenAuthenticator)
        {
            _accessTokenAuthenticator = accessTokenAuthenticator;
            _basicAuthHeaderParser = basicAuthHeaderParser;
        }

        public void ValidateBasicAuthHeader(string basicAuthHeader)
        {
            IBasicAuthHeaderParserResponse response;
            
            try
            {
                response = _basicAuthHeaderParser.ParseBasicAuthHeader(basicAuthHeader);
            }
            catch (Exception e)
            {
                throw GetException($"Invalid header: {e.Message}", e);
            }

            // The decoded password is treated as the token; the username is not checked here.
            ValidateToken(response.Password);
        }

        public void ValidateToken(string token)
        {
            // GetAwaiter().GetResult() blocks until authentication finishes and rethrows the
            // task's own exception rather than an AggregateException.
            var response = _accessTokenAuthenticator.AuthenticateAsync(token).GetAwaiter().GetResult();

            if (response.IsError) throw GetException($"AuthenticateAsync failed because: {response.Error} - {response.ErrorDescription}", response.Exception);
        }

        private Exception GetException(string errorMessage, Exception innerException, [CallerMemberName] string methodName = null) =>
            new Exception($"[GetType.{methodName}] {errorMessage}", innerException);
    }
}
