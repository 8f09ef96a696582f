using System.Collections.Generic;
using System.Net.Http;
using Mps.Client.Mfp.Service.Commons.Implementation;

namespace Mps.Client.Mfp.Xerox.Auth.WebApi
{
    /// <summary>
    /// Represents the Xerox Auth Web Api Startup object.
    /// </summary>
    public class XeroxAuthWebApiStartup : WebApiStartup
    {
        /// <inheritdoc />
        public XeroxAuthWebApiStartup(List<DelegatingHandler> handlers)
            : base(typeof(XeroxAuthWebApiStartup), handlers)
        {
        }
    }
}
