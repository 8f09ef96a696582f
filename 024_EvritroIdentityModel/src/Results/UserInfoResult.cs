/*
 * Wraps a user info response or an error code and exposes the response claims as a principal.
 */
using System.Security.Claims;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Results;

public partial class UserInfoResult : Result
{

    public UserInfoResult(string error, string errorDescription = null) : base(error, errorDescription)
    {
    }

    public UserInfoResult(UserInfoResponse response) : base(response)
    {
        // Errors yield an empty principal rather than null.
        Principal = this.IsError ? new ClaimsPrincipal() : new ClaimsPrincipal(new ClaimsIdentity(response.Claims));
    }

    public ClaimsPrincipal Principal { get; }
}
