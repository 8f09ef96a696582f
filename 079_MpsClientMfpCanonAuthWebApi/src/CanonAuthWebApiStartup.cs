/*
 * Hands the handler list built in the Autofac module to the shared WebApiStartup base, together
 * with this type.
 */
using System.Collections.Generic;
using System.Net.Http;
using Mps.Client.Mfp.Service.Commons.Implementation;

namespace Mps.Client.Mfp.Canon.Auth.WebApi {
    public class CanonAuthWebApiStartup : WebApiStartup {
        public CanonAuthWebApiStartup(List<DelegatingHandler> handlers) : base(typeof(CanonAuthWebApiStartup), handlers) {
        }
    }
}
