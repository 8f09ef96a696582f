using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Lexmark.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Web root of the Lexmark auth API.
    /// </summary>
    public interface ILexmarkWebEnvironment : IWebEnvironment
    {
    }
}
