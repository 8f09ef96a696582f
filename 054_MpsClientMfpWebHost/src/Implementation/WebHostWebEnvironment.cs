using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.WebHost.Implementation
{
    /// <summary>
    /// The device web UI answers at the root of the service's base URL.
    /// </summary>
    public class WebHostWebEnvironment : IWebEnvironment
    {
        public string WebAddress { get; }

        public WebHostWebEnvironment(IWebServiceEnvironment environmentService)
        {
            WebAddress = environmentService.BaseUrl;
        }
    }
}
