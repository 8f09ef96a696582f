using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Interfaces
{
    /// <summary>
    /// Address of the HP callback-operation web API ({BaseUrl}hp/authentication).
    /// </summary>
    public interface IHpCallbackOperationWebEnvironment : IWebEnvironment
    {
    }
}
