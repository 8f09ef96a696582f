/*
 * Web API startup for the Ricoh auth host. It adds nothing of its own and passes its own type and
 * the ordered handler list from the Autofac module to WebApiStartup.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi
{
    using Autofac;
    using Autofac.Integration.WebApi;
    using Owin;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Web.Http;

    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Mps.Client.Mfp.Service.Commons.Interfaces;

    public class RicohAuthWebApiStartup : WebApiStartup
    {
        public RicohAuthWebApiStartup(List<DelegatingHandler> handlers) : base(typeof(RicohAuthWebApiStartup), handlers)
        {
        }
    }
}
