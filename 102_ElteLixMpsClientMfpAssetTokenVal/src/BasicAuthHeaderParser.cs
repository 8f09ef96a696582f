/*
 * Decodes an HTTP Basic authorization header into a username and password. TryParseBasicAuthHeader
 * checks, in order, for null, the "Basic " prefix, valid Base64 and exactly one colon. It reports
 * the first failing check through an error response. ParseBasicAuthHeader calls it and turns that
 * error description into an exception.
 */
using System;
using System.Linq;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;

namespace ElteLix.Mps.Client.Mfp.AssetTokenValidator
{
    public class BasicAuthHeaderParser : IBasicAuthHeaderParser
    {
        private const string Prefix_Basic_Auth = "Basic ";

        public IBasicAuthHeaderParserResponse ParseBasicAuthHeader(string basicAuthHeader)
        {
            if (TryParseBasicAuthHeader(basicAuthHeader, out var basicAuthHeaderParserResponse))
            {
                return basicAuthHeaderParserResponse;
            }

            // On failure the Try method has set the out value to an error response, so
            // ErrorDescription holds the reason.
            throw new Exception($"[BasicAuthHeaderParser.ParseBasicAuthHeader] {basicAuthHeaderParserResponse.ErrorDescription}");
        }

        public bool TryParseBasicAuthHeader(string basicAuthHeader, out IBasicAuthHeaderParserResponse basicAuthHeaderParserResponse)
        {
            if (basicAuthHeader == null)
            {
                basicAuthHeaderParserResponse = GetErrorResponse("Header is null.");
                return false;
            }
            
            // The comparison is case-sensitive, so a header starting with "basic " is rejected.
            if (basicAuthHeader.StartsWith(Prefix_Basic_Auth) == false)
            {
                basicAuthHeaderParserResponse = GetErrorResponse("Header is not a Basic auth header.");
                return false;
            }

            byte[] usernameAndPassword;
            try
            {
                // Replace strips every occurrence of the prefix, not only the leading one. What
                // remains must be Base64; for example "Basic dXNlcjp0b2tlbg==" decodes to
                // "user:token".
                usernameAndPassword = Convert.FromBase64String(basicAuthHeader.Replace(Prefix_Basic_Auth, ""));
            }
            catch (FormatException)
            {
                basicAuthHeaderParserResponse = GetErrorResponse("Header is not valid Base64.");
                return false;
            }
            // The decoded bytes are read as UTF-8 and split at every colon.
            var usernameAndPasswordParts = System.Text.Encoding.UTF8.GetString(usernameAndPassword).Split(':');

            string username = null;
            string password = null;

            // Exactly two parts are required. "user:token" gives username "user" and password
            // "token", and "user:" gives an empty password. "user:a:b" splits into three parts and
            // fails.
            if (usernameAndPasswordParts.Count() == 2)
            {
                username = usernameAndPasswordParts[0];
                password = usernameAndPasswordParts[1];
            }
            else
            {
                basicAuthHeaderParserResponse = GetErrorResponse("Incorrect number of username/password parts.");
                return false;
            }

            basicAuthHeaderParserResponse = new BasicAuthHeaderParserResponse()
            {
                Password = password,
                Username = username,
                IsError = false,
                ErrorDescription = null
            };

            return true;
        }

        /// <summary>
        /// Failure responses carry null credentials, so callers must check IsError before reading
        /// Username or Password.
        /// </summary>
        private IBasicAuthHeaderParserResponse GetErrorResponse(string errorDescription) =>
            new BasicAuthHeaderParserResponse()
            {
                Password = null,
                Username = null,
                IsError = true,
                ErrorDescription = errorDescription
            };
    }
}
