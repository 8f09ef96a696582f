// Stand-in for Nancy.Owin: OWIN middleware that turns the OWIN environment into a Nancy request, runs the engine and writes the answer back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Nancy.Owin;

namespace Owin
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public static class AppBuilderExtensions
    {
        public static IAppBuilder UseNancy(this IAppBuilder builder, Action<NancyOptions> configuration)
        {
            var options = new NancyOptions();
            configuration?.Invoke(options);
            return builder.Use(new Func<AppFunc, AppFunc>(next => env => Invoke(options, next, env)));
        }

        private static async Task Invoke(NancyOptions options, AppFunc next, IDictionary<string, object> env)
        {
            options.Bootstrapper.Initialise();
            var engine = options.Bootstrapper.GetEngine();

            var owinHeaders = (IDictionary<string, string[]>)env["owin.RequestHeaders"];
            var headers = owinHeaders.ToDictionary(h => h.Key, h => (IEnumerable<string>)h.Value, StringComparer.OrdinalIgnoreCase);
            string host = headers.TryGetValue("Host", out var hostValues) ? hostValues.FirstOrDefault() ?? "localhost" : "localhost";
            int? port = null;
            int colon = host.LastIndexOf(':');
            if (colon > 0 && !host.EndsWith("]") && int.TryParse(host.Substring(colon + 1), out var parsedPort))
            {
                port = parsedPort;
                host = host.Substring(0, colon);
            }

            var url = new Nancy.Url
            {
                Scheme = Get<string>(env, "owin.RequestScheme") ?? "http",
                HostName = host,
                Port = port,
                BasePath = Get<string>(env, "owin.RequestPathBase") ?? string.Empty,
                Path = Get<string>(env, "owin.RequestPath") ?? "/",
                Query = Get<string>(env, "owin.RequestQueryString") ?? string.Empty
            };
            var request = new Nancy.Request(Get<string>(env, "owin.RequestMethod"), url, Get<Stream>(env, "owin.RequestBody"), headers);

            var context = await engine.HandleRequest(request, Get<CancellationToken>(env, "owin.CallCancelled")).ConfigureAwait(false);
            if (options.PerformPassThrough(context))
            {
                await next(env).ConfigureAwait(false);
                return;
            }

            var response = context.Response;
            var responseHeaders = (IDictionary<string, string[]>)env["owin.ResponseHeaders"];
            foreach (var header in response.Headers)
            {
                responseHeaders[header.Key] = new[] { header.Value };
            }
            if (!string.IsNullOrEmpty(response.ContentType))
            {
                responseHeaders["Content-Type"] = new[] { response.ContentType };
            }
            if (response.Cookies.Count > 0)
            {
                responseHeaders["Set-Cookie"] = response.Cookies.Select(c => c.ToString()).ToArray();
            }
            env["owin.ResponseStatusCode"] = (int)response.StatusCode;
            if (!string.IsNullOrEmpty(response.ReasonPhrase))
            {
                env["owin.ResponseReasonPhrase"] = response.ReasonPhrase;
            }
            response.Contents(Get<Stream>(env, "owin.ResponseBody"));
        }

        private static T Get<T>(IDictionary<string, object> env, string key)
        {
            return env.TryGetValue(key, out var value) && value is T typed ? typed : default(T);
        }
    }
}
