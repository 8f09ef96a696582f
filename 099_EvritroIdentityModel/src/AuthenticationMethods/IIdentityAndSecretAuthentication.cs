using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel.AuthenticationMethods
{
    public interface IIdentityAndSecretAuthentication
    {
        /// <summary>
        /// Authentication API call that accepts any identity and secret combination. This API can be used to accept username and pin, username and password or any account identifier and a secret.
        /// </summary>
        Task<AuthenticationResult> AuthenticateWithIdentityAndSecretAsync(Guid customerId, string identity, string secret, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default);
    }
}
