/*
 * Declares a contract for authenticating a customer by card value and returning an
 * AuthenticationResult asynchronously. Claims, scope and extra are optional and default to null.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel.AuthenticationMethods
{
    public interface ICardAuthentication
    {
        Task<AuthenticationResult> AuthenticateCardAsync(Guid customerId, string card,
            IEnumerable<Claim> claims = null, string scope = null, object extra = null,
            CancellationToken cancellationToken = default);
    }
}
