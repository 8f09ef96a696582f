using System;
using OXPd.Service.AuthorizationAgent;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface
{
    public interface IAuthorizationResult
    {
        UserAuthorizationResult GetAuthorizeUserResult(UserAuthorizationData uad, string serverContextId, Guid customerId);
    }
}
