namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Web API handler that checks the client application version header.
    /// </summary>
    public interface IWebApiVersionHandler
    {
    }
}
