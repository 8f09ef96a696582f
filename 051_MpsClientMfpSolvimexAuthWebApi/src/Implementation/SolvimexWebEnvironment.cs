/*
 * Builds the vendor's web address once, at construction, by appending the solvimex/ segment to the
 * environment's base URL.
 */
namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Implementation
{
    using Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces;

    using ElteLix.Mps.Client.Mfp.Interfaces;

    public class SolvimexWebEnvironment : ISolvimexWebEnvironment
    {
        public string WebAddress { get; }

        public SolvimexWebEnvironment(IWebServiceEnvironment environmentService)
        {
            WebAddress = environmentService.BaseUrl + "solvimex/";
        }
    }
}
