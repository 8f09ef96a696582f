using System.Collections.Generic;
using System.Net.Http;
using Mps.Client.Mfp.Service.Commons.Implementation;

namespace Mps.Client.Mfp.Hp.Auth.WebApi
{
    /// <summary>
    /// Passes its own type and the handler list to the base unchanged. The handler order is set by
    /// the module.
    /// </summary>
    public class HpAuthWebApiStartup : WebApiStartup
    {
        /// <summary>
        /// Initializes the server configuration.
        /// </summary>
        /// <param name="handlers">
        /// The delegating handlers of the request pipeline.
        /// </param>
        public HpAuthWebApiStartup(List<DelegatingHandler> handlers) : base(typeof(HpAuthWebApiStartup), handlers)
        {
        }
    }
}
