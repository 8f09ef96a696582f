/*
 * Declares an asynchronous validator that takes an identity token request and returns a validation
 * result.
 */
using Evritro.IdentityModel.Validation.Models;
using Evritro.IdentityModel.Validation.Results;
using System.Threading.Tasks;

namespace Evritro.IdentityModel.Validation
{
    public interface IIdentityTokenValidator
    {
        Task<IdentityTokenValidatorResult> ValidateAsync(IdentityTokenValidatorRequest request);
    }
}
