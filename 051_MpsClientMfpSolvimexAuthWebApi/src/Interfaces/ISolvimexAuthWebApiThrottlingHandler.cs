using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Throttling handler of the Solvimex auth API.
    /// </summary>
    public interface ISolvimexAuthWebApiThrottlingHandler : IWebApiThrottlingHandler
    {
    }
}
