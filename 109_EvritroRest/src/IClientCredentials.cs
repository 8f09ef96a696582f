namespace Evritro.Rest
{
    public interface IClientCredentials
    {
        string ClientId { get; }

        string ClientSecret { get; }
    }
}
