using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Web root of the Canon auth API.
    /// </summary>
    public interface ICanonWebEnvironment : IWebEnvironment
    {
        new string WebAddress { get; }
    }
}
