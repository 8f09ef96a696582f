namespace Evritro.Rest
{
    public interface IAccessTokenStorage
    {
        AccessToken Token { get; set; }
    }
}
