/*
 * Declares a contract that authenticates a customer by PIN code alone, with no user name, and
 * returns an AuthenticationResult asynchronously. The trailing parameters are optional.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel.AuthenticationMethods
{
    public interface IPinCodeOnlyAuthentication
    {
        Task<AuthenticationResult> AuthenticatePinCodeAsync(Guid customerId, string pinCode, IEnumerable<Claim> claims = null, string scope = null, object extra = null,
            CancellationToken cancellationToken = default);
    }
}
