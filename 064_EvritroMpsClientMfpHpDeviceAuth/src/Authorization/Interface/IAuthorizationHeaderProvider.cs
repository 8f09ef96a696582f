namespace Evritro.MpsClientMfpHpDeviceAuth.Authorization.Interface
{
    /// <summary>
    /// Gives the Authorization header of the request being served.
    /// </summary>
    public interface IAuthorizationHeaderProvider
    {
        string GetAuthorizationHeaderFromIncomingRequest();
    }
}
