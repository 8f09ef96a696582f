/*
 * Declares a contract that authenticates a customer with a one-time authorization code and
 * asynchronously returns an AuthenticationResult. It can optionally carry claims, a scope and an
 * extra object.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel.AuthenticationMethods
{
    public interface IOtpAuthorizationCodeAuthentication
    {
        Task<AuthenticationResult> AuthenticateOtpAuthorizationCodeAsync(Guid customerId, string code, IEnumerable<Claim> claims = null, string scope = null, object extra = null,
            CancellationToken cancellationToken = default);
    }
}
