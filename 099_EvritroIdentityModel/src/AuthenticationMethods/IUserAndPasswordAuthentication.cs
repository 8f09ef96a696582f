/*
 * Declares a contract that authenticates a customer from a user name and password pair. Claims,
 * scope and extra data are optional, and the cancellation token defaults to none.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel.AuthenticationMethods
{
    public interface IUserAndPasswordAuthentication
    {
        Task<AuthenticationResult> AuthenticateUsernameAndPasswordAsync(Guid customerId, string userName, string password,
            IEnumerable<Claim> claims = null, string scope = null, object extra = null,
            CancellationToken cancellationToken = default);
    }
}
