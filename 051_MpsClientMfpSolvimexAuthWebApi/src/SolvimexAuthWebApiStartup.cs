namespace Mps.Client.Mfp.Solvimex.Auth.WebApi
{
    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Web.Http;

    /// <summary>
    /// The Web API Start up
    /// </summary>
    public class SolvimexAuthWebApiStartup : WebApiStartup
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SolvimexAuthWebApiStartup"/> class.
        /// </summary>
        /// <param name="handlers">The handlers.</param>
        public SolvimexAuthWebApiStartup(List<DelegatingHandler> handlers) : base(typeof(SolvimexAuthWebApiStartup), handlers)
        {

        }
   }
}
