using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Throttling handler of the Ricoh auth API.
    /// </summary>
    public interface IRicohAuthWebApiThrottlingHandler : IWebApiThrottlingHandler
    {
    }
}
