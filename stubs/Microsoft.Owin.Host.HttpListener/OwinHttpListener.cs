// Stand-in for Microsoft.Owin.Host.HttpListener: listens with System.Net.HttpListener and runs each request through the OWIN AppFunc.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Owin.Host.HttpListener
{
    using AppFunc = Func<IDictionary<string, object>, Task>;

    public sealed class OwinHttpListener : IDisposable
    {
        private readonly AppFunc _app;
        private readonly System.Net.HttpListener _listener = new System.Net.HttpListener();
        private readonly List<string> _basePaths = new List<string>();
        private readonly CancellationTokenSource _stopping = new CancellationTokenSource();

        public OwinHttpListener(AppFunc app, IEnumerable<IDictionary<string, object>> addresses)
        {
            _app = app;
            foreach (var address in addresses)
            {
                string scheme = Value(address, "scheme") ?? "http";
                string host = Value(address, "host") ?? "+";
                string port = Value(address, "port") ?? (scheme == "https" ? "443" : "80");
                string path = (Value(address, "path") ?? string.Empty).TrimEnd('/');
                if (path.Length > 0 && !path.StartsWith("/"))
                {
                    path = "/" + path;
                }
                _listener.Prefixes.Add(scheme + "://" + host + ":" + port + path + "/");
                _basePaths.Add(path);
            }
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(AcceptLoopAsync);
        }

        public void Dispose()
        {
            _stopping.Cancel();
            try
            {
                _listener.Stop();
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private static string Value(IDictionary<string, object> address, string key)
        {
            return address.TryGetValue(key, out var value) ? value?.ToString() : null;
        }

        private async Task AcceptLoopAsync()
        {
            while (!_stopping.IsCancellationRequested)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (_stopping.IsCancellationRequested || !_listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }
                var _ = Task.Run(() => ProcessAsync(context));
            }
        }

        private async Task ProcessAsync(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var sendingHeaders = new List<Tuple<Action<object>, object>>();
            var responseHeaders = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            var responseBody = new MemoryStream();

            string fullPath = request.Url.AbsolutePath;
            string pathBase = _basePaths
                .Where(p => fullPath.StartsWith(p, StringComparison.OrdinalIgnoreCase) && (fullPath.Length == p.Length || fullPath[p.Length] == '/'))
                .OrderByDescending(p => p.Length)
                .FirstOrDefault() ?? string.Empty;
            string path = fullPath.Substring(pathBase.Length);
            if (path.Length == 0)
            {
                path = "/";
            }

            var requestHeaders = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (string name in request.Headers.AllKeys)
            {
                requestHeaders[name] = request.Headers.GetValues(name);
            }

            var env = new Dictionary<string, object>(StringComparer.Ordinal)
            {
                ["owin.Version"] = "1.0",
                ["owin.RequestMethod"] = request.HttpMethod,
                ["owin.RequestScheme"] = request.Url.Scheme,
                ["owin.RequestPathBase"] = pathBase,
                ["owin.RequestPath"] = path,
                ["owin.RequestQueryString"] = request.Url.Query.TrimStart('?'),
                ["owin.RequestProtocol"] = "HTTP/" + request.ProtocolVersion.ToString(2),
                ["owin.RequestHeaders"] = requestHeaders,
                ["owin.RequestBody"] = request.InputStream,
                ["owin.ResponseHeaders"] = responseHeaders,
                ["owin.ResponseBody"] = responseBody,
                ["owin.CallCancelled"] = _stopping.Token,
                ["server.RemoteIpAddress"] = request.RemoteEndPoint?.Address.ToString(),
                ["server.RemotePort"] = request.RemoteEndPoint?.Port.ToString(),
                ["server.LocalIpAddress"] = request.LocalEndPoint?.Address.ToString(),
                ["server.LocalPort"] = request.LocalEndPoint?.Port.ToString(),
                ["server.IsLocal"] = request.IsLocal,
                ["server.User"] = context.User,
                ["server.OnSendingHeaders"] = new Action<Action<object>, object>((callback, state) => sendingHeaders.Add(Tuple.Create(callback, state))),
                ["System.Net.HttpListenerContext"] = context,
            };

            try
            {
                await _app(env).ConfigureAwait(false);
                for (int i = sendingHeaders.Count - 1; i >= 0; i--)
                {
                    sendingHeaders[i].Item1(sendingHeaders[i].Item2);
                }

                response.StatusCode = env.TryGetValue("owin.ResponseStatusCode", out var status) && status is int code ? code : 200;
                if (env.TryGetValue("owin.ResponseReasonPhrase", out var reason) && reason is string phrase && phrase.Length > 0)
                {
                    response.StatusDescription = phrase;
                }

                long? declaredLength = null;
                foreach (var header in responseHeaders)
                {
                    string value = string.Join(",", header.Value ?? new string[0]);
                    switch (header.Key.ToLowerInvariant())
                    {
                        case "content-length":
                            declaredLength = long.TryParse(value, out var length) ? length : (long?)null;
                            break;
                        case "transfer-encoding":
                        case "connection":
                        case "keep-alive":
                            break;
                        case "content-type":
                            response.ContentType = value;
                            break;
                        default:
                            try
                            {
                                foreach (var item in header.Value ?? new string[0])
                                {
                                    response.Headers.Add(header.Key, item);
                                }
                            }
                            catch (ArgumentException)
                            {
                            }
                            break;
                    }
                }

                var body = responseBody;
                if (body != null && body.Length > 0)
                {
                    response.ContentLength64 = body.Length;
                    body.Position = 0;
                    await body.CopyToAsync(response.OutputStream).ConfigureAwait(false);
                }
                else if (declaredLength.HasValue && request.HttpMethod == "HEAD")
                {
                    response.ContentLength64 = declaredLength.Value;
                }
                else
                {
                    response.ContentLength64 = 0;
                }
            }
            catch (Exception)
            {
                try
                {
                    response.StatusCode = 500;
                    response.ContentLength64 = 0;
                }
                catch (InvalidOperationException)
                {
                }
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
