/*
 * Declares a contract that authenticates a customer from a user principal name alone, with no
 * secret parameter, and returns an AuthenticationResult. Claims, scope, extra and the cancellation
 * token are optional.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel.AuthenticationMethods
{
    public interface IUserPrincipalNameAuthentication
    {
        Task<AuthenticationResult> AuthenticateUserPrincipalNameAsync(Guid customerId, string userPrincipalName,
            IEnumerable<Claim> claims = null, string scope = null, object extra = null,
            CancellationToken cancellationToken = default);
    }
}
