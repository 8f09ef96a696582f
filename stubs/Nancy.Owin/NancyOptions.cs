// Stand-in for Nancy.Owin: which bootstrapper the middleware runs and which answers pass on to the next middleware.
using System;
using System.Linq;
using Nancy.Bootstrapper;

namespace Nancy.Owin
{
    public class NancyOptions
    {
        public INancyBootstrapper Bootstrapper { get; set; }

        public Func<NancyContext, bool> PerformPassThrough { get; set; } = context => false;

        public void PassThroughWhenStatusCodesAre(params HttpStatusCode[] httpStatusCode)
        {
            PerformPassThrough = context => httpStatusCode.Contains(context.Response.StatusCode);
        }
    }
}
