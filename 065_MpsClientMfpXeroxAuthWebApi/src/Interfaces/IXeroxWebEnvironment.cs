namespace Mps.Client.Mfp.Xerox.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Web address of the Xerox web API ({BaseUrl}xerox/).
    /// </summary>
    public interface IXeroxWebEnvironment
    {
        string WebAddress { get; }
    }
}
