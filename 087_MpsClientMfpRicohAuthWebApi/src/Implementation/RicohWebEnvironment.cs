/*
 * Supplies the Ricoh vendor name and a web address made by appending "ricoh/" to the service base
 * URL, so a base "X/" becomes "X/ricoh/".
 */
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation
{
    public class RicohWebEnvironment : IRicohWebEnvironment, IWebEnvironment
    {
        public const string Vendor = "ricoh";

        public string WebAddress { get; }

        public RicohWebEnvironment(IWebServiceEnvironment environmentService)
        {
            WebAddress = environmentService.BaseUrl + "ricoh/";
        }
    }
}
