// Stand-in for Autofac.Integration.WebApi.Owin: makes Web API resolve each request from the OWIN request's Autofac lifetime scope.
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Hosting;
using Autofac.Integration.Owin;
using Autofac.Integration.WebApi;

namespace Autofac.Integration.WebApi.Owin
{
    internal class DependencyScopeHandler : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var scope = request.GetOwinContext()?.GetAutofacLifetimeScope();
            if (scope != null)
            {
                request.Properties[HttpPropertyKeys.DependencyScope] = new AutofacWebApiDependencyScope(scope);
            }
            return base.SendAsync(request, cancellationToken);
        }
    }
}

namespace Owin
{
    public static class AutofacWebApiAppBuilderExtensions
    {
        public static IAppBuilder UseAutofacWebApi(this IAppBuilder app, HttpConfiguration configuration)
        {
            if (!configuration.MessageHandlers.OfType<Autofac.Integration.WebApi.Owin.DependencyScopeHandler>().Any())
            {
                configuration.MessageHandlers.Insert(0, new Autofac.Integration.WebApi.Owin.DependencyScopeHandler());
            }
            return app;
        }
    }
}
