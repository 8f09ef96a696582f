using OXPd.Service.AuthorizationAgent;

namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface
{
    public interface IAuthorizationAgent
    {
        UserAuthorizationResult AuthorizeUser(UserAuthorizationData userAuthorizationData, string serverContextId);

        void ChangeNotification(ChangeNotificationEventData changeNotificationEventData, string serverContextId);
    }
}
