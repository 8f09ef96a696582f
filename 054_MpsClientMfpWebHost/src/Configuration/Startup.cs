/*
 * Plugs Nancy into the OWIN pipeline, using the bootstrapper handed in by the container.
 */
using System.Web.Http;
using System.Web.Http.Dependencies;
using Autofac;
using Nancy;
using Nancy.Owin;
using Owin;
using Mps.Client.Mfp.Service.Commons.Profiling.Implementation;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.WebHost.Configuration
{
    public class Startup : IOwinWebAppStartup
    {

        public HttpConfiguration Config { get; set; }
        public ILifetimeScope container { get; set; }
        public IWebEnvironment environmentService { get; set; }
        private readonly Bootstrapper _bootstrapper;

        public Startup(Bootstrapper bootstrapper)
        {
            _bootstrapper = bootstrapper;
        }


        public void Configuration(IAppBuilder app)
        {
            app.UseNancy(options =>
            {
                // This is the injected bootstrapper, not a new one, so its Autofac scope is the
                // one Nancy uses.
                options.Bootstrapper = _bootstrapper;
                // When Nancy produces a 404 or 500, the request continues to the next OWIN
                // middleware instead of returning Nancy's response.
                options.PassThroughWhenStatusCodesAre(HttpStatusCode.NotFound, HttpStatusCode.InternalServerError);
            });

        }
    }
}
