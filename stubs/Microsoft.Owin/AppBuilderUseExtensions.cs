// Stand-in for Microsoft.Owin: IAppBuilder.Use/Run overloads that take IOwinContext delegates or middleware types.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Owin;

namespace Owin
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public static class AppBuilderUseExtensions
    {
        public static IAppBuilder Use<T>(this IAppBuilder app, params object[] args)
        {
            return app.Use(typeof(T), args);
        }

        public static IAppBuilder Use(this IAppBuilder app, Func<IOwinContext, Func<Task>, Task> handler)
        {
            return app.Use(new Func<AppFunc, AppFunc>(next => env => handler(new OwinContext(env), () => next(env))));
        }

        public static void Run(this IAppBuilder app, Func<IOwinContext, Task> handler)
        {
            app.Use(new Func<AppFunc, AppFunc>(next => env => handler(new OwinContext(env))));
        }
    }
}
