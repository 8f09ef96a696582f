namespace Mps.Client.Mfp.Km.Auth.WebApi.Implementation
{
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
    using Mps.Client.Mfp.Km.Auth.WebApi.Interfaces;

    public class KmWebEnvironment : IKmWebEnvironment, IWebEnvironment
    {
        public const string Vendor = "km";
        /// <summary>
        /// Gets the address of the web service
        /// </summary>
        public string WebAddress { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="KmWebEnvironment"/> class
        /// </summary>
        /// <param name="environmentService">The enclosing environment service</param>
        /// <param name="kmEnvironment">The km environment</param>
        public KmWebEnvironment(IWebServiceEnvironment environmentService, IKmEnvironment kmEnvironment)
        {
            // The suffix is appended with no separator, so BaseUrl must end with a slash: "base/"
            // gives "base/km/".
            this.WebAddress = environmentService.BaseUrl +  "km/";
        }
    }
}
