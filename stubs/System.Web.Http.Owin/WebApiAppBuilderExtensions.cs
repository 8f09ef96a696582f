// Stand-in for System.Web.Http.Owin: UseWebApi puts Web API (a served HttpServer over the configuration) into the OWIN pipeline.
using System.Web.Http;
using System.Web.Http.Owin;

namespace Owin
{
    public static class WebApiAppBuilderExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpConfiguration configuration)
        {
            return builder.UseWebApi(new HttpServer(configuration));
        }

        public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpServer httpServer)
        {
            return builder.Use(typeof(HttpMessageHandlerAdapter), httpServer);
        }
    }
}
