/*
 * Works out which permissions a user gets. A metric is counted, then the result comes either from
 * the deny list tied to the user's token or, when the permissions store is enabled, from the
 * device-specific permissions for the server context.
 */
using OXPd.Service.AuthorizationAgent;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.MpsClientMfpHpDeviceAuth.Helpers;
using Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface;
using System;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Implementation
{
    public class AuthorizationResult : IAuthorizationResult
    {
        private readonly IMetrics _metrics;
        private readonly ISppAuthorizationService _sppAuthorizationService;
        private readonly IAuthServiceEnvironment _authServiceEnvironment;
        private readonly IPermissionsDetail _permissionsDetail;

        public AuthorizationResult(IMetrics metrics, ISppAuthorizationService sppAuthorizationService, IAuthServiceEnvironment authServiceEnvironment,
            IPermissionsDetail permissionsDetail)
        {
            _metrics = metrics;
            _sppAuthorizationService = sppAuthorizationService;
            _authServiceEnvironment = authServiceEnvironment;
            _permissionsDetail = permissionsDetail;
        }

        /// <summary>
        /// The counter is bumped before any lookup, so calls that later throw are counted too. When
        /// the store is off, GetAllowedPermissions turns the token's deny list into the allowed
        /// set. When it is on, the set comes from the serverContextId, and both paths block on
        /// their tasks.
        /// </summary>
        public UserAuthorizationResult GetAuthorizeUserResult(UserAuthorizationData uad, string serverContextId, System.Guid customerId)
        {
            _metrics.Counter(Constants.ServiceName, Constants.AuthorizationSuccess, 1, 1.0, Constants.VendorName);

            var result = _sppAuthorizationService.GetPermissionsAsync(uad.opaqueAuthenticationToken).Result.Deny;
            
            if (!_authServiceEnvironment.UsePermissionsStore)
            {
                var permittedPermissions = _permissionsDetail.GetAllowedPermissions(result);
                return new UserAuthorizationResult { userPermissionSet = permittedPermissions };
            }

            var deviceSpecificPermissions = _permissionsDetail.GetDeviceSpecificPermissions(serverContextId);
            return new UserAuthorizationResult { userPermissionSet = deviceSpecificPermissions.Result };
        }
    }
}
