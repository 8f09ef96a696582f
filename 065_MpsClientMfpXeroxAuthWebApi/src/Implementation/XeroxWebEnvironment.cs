using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Xerox.Auth.WebApi.Interfaces;

namespace Mps.Client.Mfp.Xerox.Auth.WebApi.Implementation
{
    /// <summary>
    /// Represents the Xerox web environment for web api.
    /// </summary>
    public class XeroxWebEnvironment : IXeroxWebEnvironment, IWebEnvironment
    {
        /// <summary>
        /// Gets the web address
        /// </summary>
        public string WebAddress { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="XeroxWebEnvironment"/> class.
        /// </summary>
        /// <param name="environmentService">Base Url service</param>
        public XeroxWebEnvironment(IWebServiceEnvironment environmentService)
        {
            WebAddress = environmentService.BaseUrl + "xerox/";
        }
    }
}
