namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Web root of the Ricoh auth API.
    /// </summary>
    public interface IRicohWebEnvironment
    {
        string WebAddress { get; }
    }
}
