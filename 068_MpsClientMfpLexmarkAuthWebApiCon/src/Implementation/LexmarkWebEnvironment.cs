using Mps.Client.Mfp.Lexmark.Auth.WebApi.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Lexmark.Auth.WebApi.Implementation
{
    public class LexmarkWebEnvironment : ILexmarkWebEnvironment
    {
        public const string Vendor = "lexmark";

        public LexmarkWebEnvironment(IWebServiceEnvironment environmentService)
        {
            WebAddress = environmentService.BaseUrl + $"{Vendor}/";
        }

        public string WebAddress { get; }
    }
}
