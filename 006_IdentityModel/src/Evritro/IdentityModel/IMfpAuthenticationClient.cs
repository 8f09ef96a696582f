using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Evritro.IdentityModel.AuthenticationMethods;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel
{
    public interface IMfpAuthenticationClient : ICloudAuthenticationClient<MfpAuthenticationClientOptions>,
        IIdentityAndSecretAuthentication, IUserAndPasswordAuthentication
    {
        Task<AuthenticationResult> AuthenticateCardAsync(Guid customerId, string card, IEnumerable<Claim> claims, string scope, object extra, CancellationToken cancellationToken, string amr);

        Task<DeviceAuthorizationResult> RequestDeviceAuthorizationForMfpAsync(Guid customerId, string assetId, string scope = null, string routingKey = null, string displayName = null, CancellationToken cancellationToken = default);

        Task<AuthenticationResult> AuthenticateDeviceCodeAsync(Guid customerId, string deviceCode, bool isApproved, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default);
    }
}
