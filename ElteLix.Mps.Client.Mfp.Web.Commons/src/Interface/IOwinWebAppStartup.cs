using System.Web.Http;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Owin;

namespace ElteLix.Mps.Client.Mfp.Web.Commons.Interface
{
    /// <summary>
    /// OWIN start-up of a self-hosted web app: the app sets the configuration, scope and
    /// environment, then hands <see cref="Configuration"/> to the OWIN host.
    /// </summary>
    public interface IOwinWebAppStartup
    {
        HttpConfiguration Config { get; set; }

        ILifetimeScope container { get; set; }

        IWebEnvironment environmentService { get; set; }

        void Configuration(IAppBuilder app);
    }
}
