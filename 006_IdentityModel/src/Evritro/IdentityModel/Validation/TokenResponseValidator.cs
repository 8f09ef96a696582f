using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.IdentityModel.Validation.Results;

namespace Evritro.IdentityModel.Validation
{
    /// <summary>
    /// A token response is usable when it is no error and carries an access token.
    /// </summary>
    public class TokenResponseValidator : ITokenResponseValidator
    {
        public Task<TokenResponseValidatorResult> ValidateAsync(TokenResponse token)
        {
            var result = new TokenResponseValidatorResult();
            if (token == null)
            {
                result.Error = "invalid_response";
                result.ErrorDescription = "No token response.";
            }
            else if (token.IsError)
            {
                result.Error = token.Error ?? "invalid_response";
                result.ErrorDescription = token.ErrorDescription;
            }
            else if (string.IsNullOrWhiteSpace(token.AccessToken))
            {
                result.Error = "invalid_response";
                result.ErrorDescription = "The token response holds no access token.";
            }

            return Task.FromResult(result);
        }
    }
}
