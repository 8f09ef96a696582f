// Stand-in for Microsoft.Owin: builds the OWIN pipeline (delegates, OwinMiddleware types, AppFunc middleware types) into one AppFunc.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Owin;

namespace Microsoft.Owin.Builder
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public class AppBuilder : IAppBuilder
    {
        private readonly List<Tuple<object, object[]>> _middleware = new List<Tuple<object, object[]>>();

        public AppBuilder() : this(new Dictionary<string, object>(StringComparer.Ordinal))
        {
        }

        private AppBuilder(IDictionary<string, object> properties)
        {
            Properties = properties;
        }

        public IDictionary<string, object> Properties { get; }

        public IAppBuilder Use(object middleware, params object[] args)
        {
            if (middleware == null)
            {
                throw new ArgumentNullException(nameof(middleware));
            }
            _middleware.Add(Tuple.Create(middleware, args ?? new object[0]));
            return this;
        }

        public IAppBuilder New()
        {
            return new AppBuilder(Properties);
        }

        public object Build(Type returnType)
        {
            AppFunc app = env =>
            {
                env["owin.ResponseStatusCode"] = 404;
                return Task.CompletedTask;
            };

            for (int i = _middleware.Count - 1; i >= 0; i--)
            {
                app = Wrap(_middleware[i].Item1, _middleware[i].Item2, app);
            }
            return app;
        }

        private static AppFunc Wrap(object middleware, object[] args, AppFunc next)
        {
            if (middleware is Func<AppFunc, AppFunc> func)
            {
                return func(next);
            }

            if (middleware is Type type)
            {
                if (typeof(OwinMiddleware).IsAssignableFrom(type))
                {
                    var instance = (OwinMiddleware)Activator.CreateInstance(type, new object[] { new AppFuncMiddleware(next) }.Concat(args).ToArray());
                    return env => instance.Invoke(new OwinContext(env));
                }

                var created = Activator.CreateInstance(type, new object[] { next }.Concat(args).ToArray());
                var invoke = type.GetMethod("Invoke", new[] { typeof(IDictionary<string, object>) });
                if (invoke == null)
                {
                    throw new NotSupportedException("Middleware type " + type.FullName + " has no Invoke(IDictionary<string, object>).");
                }
                return env => (Task)invoke.Invoke(created, new object[] { env });
            }

            if (middleware is Delegate other)
            {
                var result = other.DynamicInvoke(new object[] { next }.Concat(args).ToArray());
                if (result is AppFunc appFunc)
                {
                    return appFunc;
                }
            }

            throw new NotSupportedException("Middleware " + middleware.GetType().FullName + " is not supported.");
        }

        private sealed class AppFuncMiddleware : OwinMiddleware
        {
            private readonly AppFunc _next;

            public AppFuncMiddleware(AppFunc next) : base(null)
            {
                _next = next;
            }

            public override Task Invoke(IOwinContext context) => _next(context.Environment);
        }
    }
}
