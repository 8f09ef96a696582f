/*
 * Declares two ways to authenticate a customer with a PIN: paired with a user name, or paired with
 * an email address.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel.AuthenticationMethods
{
    public interface IUserAndPinAuthentication
    {
        Task<AuthenticationResult> AuthenticateUsernameAndPinAsync(Guid customerId, string userName, string pin, IEnumerable<Claim> claims = null, string scope = null, object extra = null,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes the same optional parameters as the user-name variant; only the identifier sent
        /// with the PIN differs.
        /// </summary>
        Task<AuthenticationResult> AuthenticateEmailAndPinAsync(Guid customerId, string email, string pin, IEnumerable<Claim> claims = null, string scope = null, object extra = null,
            CancellationToken cancellationToken = default);
    }
}
