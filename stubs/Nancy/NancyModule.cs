// Stand-in for Nancy: a module declares its routes (Get/Post) in its constructor and answers through Request/Response/View.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Nancy
{
    public interface INancyModule
    {
        NancyContext Context { get; set; }

        Request Request { get; set; }

        IEnumerable<Route> Routes { get; }
    }

    public class Route
    {
        public Route(string method, string path, Func<dynamic, CancellationToken, Task<dynamic>> action)
        {
            Method = method;
            Path = path;
            Action = action;
        }

        public string Method { get; }

        public string Path { get; }

        public Func<dynamic, CancellationToken, Task<dynamic>> Action { get; }
    }

    public abstract class NancyModule : INancyModule
    {
        private readonly List<Route> _routes = new List<Route>();

        protected NancyModule()
        {
            Get = new RouteBuilder("GET", this);
            Post = new RouteBuilder("POST", this);
            Response = new DefaultResponseFormatter(this);
            View = new ViewRenderer(this);
        }

        public RouteBuilder Get { get; }

        public RouteBuilder Post { get; }

        public NancyContext Context { get; set; }

        public Request Request
        {
            get { return Context?.Request; }
            set { Context = Context ?? new NancyContext(); Context.Request = value; }
        }

        public IResponseFormatter Response { get; }

        public ViewRenderer View { get; }

        public IEnumerable<Route> Routes => _routes;

        public class RouteBuilder
        {
            private readonly string _method;
            private readonly NancyModule _module;

            public RouteBuilder(string method, NancyModule module)
            {
                _method = method;
                _module = module;
            }

            public Func<dynamic, dynamic> this[string path]
            {
                set { _module._routes.Add(new Route(_method, path, (parameters, ct) => Task.FromResult<dynamic>(value(parameters)))); }
            }

            public Func<dynamic, CancellationToken, Task<dynamic>> this[string path, bool runAsync]
            {
                set
                {
                    Func<dynamic, CancellationToken, Task<dynamic>> action = value;
                    _module._routes.Add(new Route(_method, path, runAsync ? action : (parameters, ct) => Task.FromResult<dynamic>(action(parameters, ct).Result)));
                }
            }
        }
    }
}
