// Stand-in for Nancy: the bootstrapper contract (modules, root path, conventions, pipelines, containers) an application overrides.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nancy.Conventions;
using Nancy.Responses;

namespace Nancy.Bootstrapper
{
    public interface INancyBootstrapper
    {
        void Initialise();

        INancyEngine GetEngine();
    }

    public interface INancyEngine
    {
        Task<NancyContext> HandleRequest(Request request, CancellationToken cancellationToken);
    }

    public abstract class NancyBootstrapperWithRequestContainerBase<TContainer> : INancyBootstrapper
        where TContainer : class
    {
        private readonly object _initLock = new object();
        private NancyEngine _engine;

        protected TContainer ApplicationContainer { get; private set; }

        protected IPipelines ApplicationPipelines { get; private set; }

        protected virtual IEnumerable<ModuleRegistration> Modules =>
            AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => typeof(INancyModule).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => new ModuleRegistration(t));

        protected virtual IRootPathProvider RootPathProvider => new DefaultRootPathProvider();

        protected virtual IEnumerable<IApplicationStartup> GetApplicationStartupTasks() => Enumerable.Empty<IApplicationStartup>();

        protected virtual void ConfigureConventions(NancyConventions conventions)
        {
        }

        protected abstract TContainer GetApplicationContainer();

        protected virtual void ConfigureApplicationContainer(TContainer existingContainer)
        {
        }

        protected abstract TContainer CreateRequestContainer(NancyContext context, IEnumerable<Type> moduleTypes);

        protected virtual void ConfigureRequestContainer(TContainer container, NancyContext context)
        {
        }

        protected abstract INancyModule GetModule(TContainer container, Type moduleType);

        public void Initialise()
        {
            lock (_initLock)
            {
                if (_engine != null)
                {
                    return;
                }

                ApplicationPipelines = new Pipelines();
                var conventions = new NancyConventions();
                ConfigureConventions(conventions);

                ApplicationContainer = GetApplicationContainer();
                ConfigureApplicationContainer(ApplicationContainer);

                string rootPath = RootPathProvider.GetRootPath();
                GenericFileResponse.RootPath = rootPath;

                foreach (var startup in GetApplicationStartupTasks())
                {
                    startup.Initialize(ApplicationPipelines);
                }

                _engine = new NancyEngine(this, conventions, rootPath, Modules.Select(m => m.ModuleType).Distinct().ToArray());
            }
        }

        public INancyEngine GetEngine()
        {
            Initialise();
            return _engine;
        }

        private TContainer BeginRequest(NancyContext context, Type[] moduleTypes)
        {
            var container = CreateRequestContainer(context, moduleTypes);
            ConfigureRequestContainer(container, context);
            return container;
        }

        private sealed class DefaultRootPathProvider : IRootPathProvider
        {
            public string GetRootPath() => AppDomain.CurrentDomain.BaseDirectory;
        }

        private sealed class RouteEntry
        {
            public string Method;
            public string[] Segments;
            public int Literals;
            public Type ModuleType;
            public int Index;
        }

        /// <summary>
        /// Runs one request: static content conventions, then the best matching route of the
        /// modules, then the after-request pipeline.
        /// </summary>
        private sealed class NancyEngine : INancyEngine
        {
            private readonly NancyBootstrapperWithRequestContainerBase<TContainer> _bootstrapper;
            private readonly NancyConventions _conventions;
            private readonly string _rootPath;
            private readonly Type[] _moduleTypes;
            private List<RouteEntry> _routes;

            public NancyEngine(NancyBootstrapperWithRequestContainerBase<TContainer> bootstrapper, NancyConventions conventions, string rootPath, Type[] moduleTypes)
            {
                _bootstrapper = bootstrapper;
                _conventions = conventions;
                _rootPath = rootPath;
                _moduleTypes = moduleTypes;
            }

            public async Task<NancyContext> HandleRequest(Request request, CancellationToken cancellationToken)
            {
                var context = new NancyContext { Request = request };
                try
                {
                    context.Response = ServeStaticContent(context) ?? await InvokeRouteAsync(context, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    context.Response = ErrorResponse(ex);
                }

                try
                {
                    _bootstrapper.ApplicationPipelines.AfterRequest.Invoke(context);
                }
                catch (Exception ex)
                {
                    context.Response = ErrorResponse(ex);
                }
                return context;
            }

            private static Response ErrorResponse(Exception ex)
            {
                var error = (ex as AggregateException)?.InnerException ?? ex;
                return new TextResponse(HttpStatusCode.InternalServerError, StaticConfiguration.DisableErrorTraces ? string.Empty : error.ToString());
            }

            private Response ServeStaticContent(NancyContext context)
            {
                foreach (var convention in _conventions.StaticContentsConventions)
                {
                    var response = convention(context, _rootPath);
                    if (response != null)
                    {
                        return response;
                    }
                }
                return null;
            }

            private List<RouteEntry> GetRoutes()
            {
                if (_routes != null)
                {
                    return _routes;
                }

                var routes = new List<RouteEntry>();
                var context = new NancyContext { Request = new Request("GET", new Url(), Stream.Null, null) };
                var container = _bootstrapper.BeginRequest(context, _moduleTypes);
                try
                {
                    foreach (var moduleType in _moduleTypes)
                    {
                        var module = _bootstrapper.GetModule(container, moduleType);
                        int index = 0;
                        foreach (var route in module.Routes)
                        {
                            var segments = Split(route.Path);
                            routes.Add(new RouteEntry
                            {
                                Method = route.Method,
                                Segments = segments,
                                Literals = segments.Count(s => !IsCapture(s)),
                                ModuleType = moduleType,
                                Index = index++
                            });
                        }
                    }
                }
                finally
                {
                    (container as IDisposable)?.Dispose();
                }
                return _routes = routes;
            }

            private async Task<Response> InvokeRouteAsync(NancyContext context, CancellationToken cancellationToken)
            {
                var requestSegments = Split(context.Request.Path).Select(Uri.UnescapeDataString).ToArray();
                var candidates = GetRoutes()
                    .Select(r => new { Route = r, Parameters = Match(r.Segments, requestSegments) })
                    .Where(c => c.Parameters != null)
                    .ToList();
                if (candidates.Count == 0)
                {
                    return new Response { StatusCode = HttpStatusCode.NotFound };
                }

                var best = candidates
                    .Where(c => string.Equals(c.Route.Method, context.Request.Method, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(c => c.Route.Literals)
                    .FirstOrDefault();
                if (best == null)
                {
                    return new Response { StatusCode = HttpStatusCode.MethodNotAllowed };
                }

                context.Parameters = best.Parameters;
                var container = _bootstrapper.BeginRequest(context, _moduleTypes);
                try
                {
                    var module = _bootstrapper.GetModule(container, best.Route.ModuleType);
                    module.Context = context;
                    var route = module.Routes.ElementAt(best.Route.Index);
                    object result = await route.Action(best.Parameters, cancellationToken).ConfigureAwait(false);
                    return ToResponse(result, context);
                }
                finally
                {
                    (container as IDisposable)?.Dispose();
                }
            }

            private Response ToResponse(object result, NancyContext context)
            {
                switch (result)
                {
                    case null:
                        return new Response();
                    case Response response:
                        return response;
                    case HttpStatusCode statusCode:
                        return statusCode;
                    case int code:
                        return code;
                    case string text:
                        return text;
                    case Responses.Negotiation.Negotiator negotiator:
                        return Negotiate(negotiator, context);
                    default:
                        return new JsonResponse(result);
                }
            }

            private Response Negotiate(Responses.Negotiation.Negotiator negotiator, NancyContext context)
            {
                string accept = string.Join(",", context.Request.Headers["Accept"]);
                bool wantsJson = accept.IndexOf("application/json", StringComparison.OrdinalIgnoreCase) >= 0
                                 && accept.IndexOf("text/html", StringComparison.OrdinalIgnoreCase) < 0;
                if (negotiator.ViewName == null || wantsJson)
                {
                    return new JsonResponse(negotiator.Model, negotiator.StatusCode);
                }

                string html = ViewEngine.Render(_rootPath, negotiator.ViewName, negotiator.Model);
                return new Response
                {
                    StatusCode = negotiator.StatusCode,
                    ContentType = "text/html; charset=utf-8",
                    Contents = stream =>
                    {
                        var bytes = System.Text.Encoding.UTF8.GetBytes(html);
                        stream.Write(bytes, 0, bytes.Length);
                    }
                };
            }

            private static string[] Split(string path)
            {
                return (path ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            }

            private static bool IsCapture(string segment) => segment.StartsWith("{") && segment.EndsWith("}");

            private static DynamicDictionary Match(string[] pattern, string[] path)
            {
                if (pattern.Length != path.Length)
                {
                    return null;
                }
                var parameters = new DynamicDictionary();
                for (int i = 0; i < pattern.Length; i++)
                {
                    if (IsCapture(pattern[i]))
                    {
                        parameters[pattern[i].Substring(1, pattern[i].Length - 2)] = path[i];
                    }
                    else if (!string.Equals(pattern[i], path[i], StringComparison.OrdinalIgnoreCase))
                    {
                        return null;
                    }
                }
                return parameters;
            }
        }
    }
}
