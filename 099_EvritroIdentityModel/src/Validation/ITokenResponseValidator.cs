/*
 * Declares an asynchronous validator that checks a TokenResponse from IdentityModel.Client and
 * returns a result.
 */
using IdentityModel.Client;
using Evritro.IdentityModel.Validation.Results;
using System.Threading.Tasks;

namespace Evritro.IdentityModel.Validation
{
    public interface ITokenResponseValidator
    {
        Task<TokenResponseValidatorResult> ValidateAsync(TokenResponse token);
    }
}
