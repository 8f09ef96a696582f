using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Km.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Web root of the KM auth API.
    /// </summary>
    public interface IKmWebEnvironment : IWebEnvironment
    {
    }
}
