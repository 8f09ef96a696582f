using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Throttling handler of the Canon auth API.
    /// </summary>
    public interface ICanonAuthWebApiThrottlingHandler : IWebApiThrottlingHandler
    {
    }
}
