using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Web root of the Solvimex auth API.
    /// </summary>
    public interface ISolvimexWebEnvironment : IWebEnvironment
    {
    }
}
