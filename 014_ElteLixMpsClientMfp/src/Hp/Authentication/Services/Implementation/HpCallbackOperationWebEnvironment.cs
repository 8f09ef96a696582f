/*
 * Builds the authentication web address once, at construction, by appending "hp/authentication" to
 * the base URL. The base must end with a slash: "x/" yields "x/hp/authentication".
 */
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.Implementation
{
    public class HpCallbackOperationWebEnvironment: IHpCallbackOperationWebEnvironment
    {
        const string Authentication = "authentication";

        public string WebAddress { get; }

        public HpCallbackOperationWebEnvironment(IWebServiceEnvironment environmentService)
        {
            WebAddress = $"{environmentService.BaseUrl}hp/{Authentication}";
        }
    }
}
