using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Address of the HP sign-in web API ({BaseUrl}hp/).
    /// </summary>
    public interface IHpWebEnvironment : IWebEnvironment
    {
    }
}
