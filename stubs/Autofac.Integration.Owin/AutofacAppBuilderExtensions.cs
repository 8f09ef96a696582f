// Stand-in for Autofac.Integration.Owin: opens one Autofac request lifetime scope per OWIN request (holding its IOwinContext) and runs middleware resolved from it.
using System.Threading.Tasks;
using Autofac;
using Autofac.Core.Lifetime;
using Autofac.Integration.Owin;
using Microsoft.Owin;

namespace Autofac.Integration.Owin
{
    public static class OwinContextExtensions
    {
        internal const string LifetimeScopeKey = "autofac:OwinLifetimeScope";

        public static ILifetimeScope GetAutofacLifetimeScope(this IOwinContext context)
        {
            return context.Get<ILifetimeScope>(LifetimeScopeKey);
        }
    }

    internal class LifetimeScopeMiddleware : OwinMiddleware
    {
        private readonly ILifetimeScope _container;

        public LifetimeScopeMiddleware(OwinMiddleware next, ILifetimeScope container) : base(next)
        {
            _container = container;
        }

        public override async Task Invoke(IOwinContext context)
        {
            using (var scope = _container.BeginLifetimeScope(MatchingScopeLifetimeTags.RequestLifetimeScopeTag,
                b => b.RegisterInstance(context).As<IOwinContext>()))
            {
                context.Set(OwinContextExtensions.LifetimeScopeKey, scope);
                try
                {
                    await Next.Invoke(context).ConfigureAwait(false);
                }
                finally
                {
                    context.Environment.Remove(OwinContextExtensions.LifetimeScopeKey);
                }
            }
        }
    }

    internal class AutofacMiddleware<T> : OwinMiddleware where T : OwinMiddleware
    {
        public AutofacMiddleware(OwinMiddleware next) : base(next)
        {
        }

        public override Task Invoke(IOwinContext context)
        {
            var scope = context.GetAutofacLifetimeScope();
            var middleware = scope?.ResolveOptional<T>(TypedParameter.From(Next));
            return middleware != null ? middleware.Invoke(context) : Next.Invoke(context);
        }
    }
}

namespace Owin
{
    public static class AutofacAppBuilderExtensions
    {
        public static IAppBuilder UseAutofacLifetimeScopeInjector(this IAppBuilder app, ILifetimeScope container)
        {
            return app.Use(typeof(LifetimeScopeMiddleware), container);
        }

        public static IAppBuilder UseMiddlewareFromContainer<T>(this IAppBuilder app) where T : OwinMiddleware
        {
            return app.Use(typeof(AutofacMiddleware<T>));
        }
    }
}
