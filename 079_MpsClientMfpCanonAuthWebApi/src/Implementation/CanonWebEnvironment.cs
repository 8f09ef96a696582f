/*
 * Builds the Canon web address by appending "canon/" directly to BaseUrl, so BaseUrl must end with
 * a slash for "canon" to become its own path segment. CanonAuthWebApiApp listens on this address.
 */
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation {
    public class CanonWebEnvironment : ICanonWebEnvironment {
        public const string Vendor = "canon";

        public CanonWebEnvironment(IWebServiceEnvironment environmentService) {
            WebAddress = environmentService.BaseUrl + $"{Vendor}/";
        }

        public string WebAddress { get; }
    }
}
