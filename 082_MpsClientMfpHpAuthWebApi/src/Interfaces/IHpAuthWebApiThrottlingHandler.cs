namespace Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces
{
    /// <summary>
    /// Throttling handler of the HP sign-in web API.
    /// </summary>
    public interface IHpAuthWebApiThrottlingHandler
    {
    }
}
