using System.Security.Claims;

namespace Evritro.IdentityModel.Validation.Results
{
    public class IdentityTokenValidatorResult
    {
        public bool IsError => Error != null;

        public string Error { get; set; }

        public string ErrorDescription { get; set; }

        public ClaimsPrincipal User { get; set; }
    }
}
