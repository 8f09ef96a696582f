/*
 * Builds the web address by appending "hp/" to the service base URL. Construction also writes that
 * address into the auth service environment.
 */
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Implementation
{
    public class HpWebEnvironment : IHpWebEnvironment
    {
        public string WebAddress { get; }

        public HpWebEnvironment(
            IWebServiceEnvironment environmentService,
            IAuthServiceEnvironment authServiceEnvironment)
        {
            // Nothing inserts a slash, so a base URL ending in "/" gives base + "hp/", while one
            // without it joins "hp/" onto its last segment.
            WebAddress = $"{environmentService.BaseUrl}hp/";
            authServiceEnvironment.AuthenticationWebAddress = WebAddress;
        }
    }
}
