// Stand-in for Microsoft.AspNet.SignalR: the hub endpoint — a plain JSON long-polling protocol (negotiate, connect, poll, send, reconnect, abort) that runs hub lifetime events and hub methods for each client.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.AspNet.SignalR.Infrastructure;
using Microsoft.Owin;
using Microsoft.Owin.Security.DataProtection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Owin
{
    internal sealed class HubDispatcher
    {
        private readonly string _path;
        private readonly IDependencyResolver _resolver;
        private readonly IDataProtector _protector;
        private readonly Lazy<Dictionary<string, Type>> _hubs = new Lazy<Dictionary<string, Type>>(FindHubs);

        public HubDispatcher(string path, IDependencyResolver resolver, IDataProtectionProvider protectionProvider)
        {
            _path = path;
            _resolver = resolver;
            _protector = protectionProvider?.Create("Microsoft.AspNet.SignalR.Infrastructure.IProtectedData", "SignalR.ConnectionToken");
        }

        private ConnectionManager Manager => (ConnectionManager)_resolver.Resolve<IConnectionManager>();

        private IConfigurationManager Configuration => _resolver.Resolve<IConfigurationManager>();

        public async Task Invoke(IOwinContext context, Func<Task> next)
        {
            string path = context.Request.Path.Value ?? string.Empty;
            if (!path.StartsWith(_path + "/", StringComparison.OrdinalIgnoreCase) && !string.Equals(path, _path, StringComparison.OrdinalIgnoreCase))
            {
                await next().ConfigureAwait(false);
                return;
            }

            string command = path.Substring(_path.Length).Trim('/').ToLowerInvariant();
            var query = HttpUtility.ParseQueryString(context.Request.QueryString.Value ?? string.Empty);
            object answer;
            try
            {
                switch (command)
                {
                    case "negotiate":
                        answer = Negotiate(context);
                        break;
                    case "connect":
                        answer = await Connect(context, query, false).ConfigureAwait(false);
                        break;
                    case "reconnect":
                        answer = await Connect(context, query, true).ConfigureAwait(false);
                        break;
                    case "poll":
                        answer = await Poll(context, query).ConfigureAwait(false);
                        break;
                    case "send":
                        answer = await Send(context, query).ConfigureAwait(false);
                        break;
                    case "abort":
                        answer = await Abort(query).ConfigureAwait(false);
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        return;
                }
            }
            catch (HttpException ex)
            {
                context.Response.StatusCode = ex.GetHttpCode();
                answer = new { Error = ex.Message };
            }

            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.ContentType = "application/json; charset=UTF-8";
            context.Response.ContentLength = body.Length;
            await context.Response.WriteAsync(body).ConfigureAwait(false);
        }

        private object Negotiate(IOwinContext context)
        {
            DropExpired();
            string connectionId = Guid.NewGuid().ToString();
            return new
            {
                Url = (context.Request.PathBase.Value ?? string.Empty) + _path,
                ConnectionToken = Protect(connectionId),
                ConnectionId = connectionId,
                ConnectionTimeout = Configuration.ConnectionTimeout.TotalSeconds,
                DisconnectTimeout = Configuration.DisconnectTimeout.TotalSeconds,
                Transport = "longPolling"
            };
        }

        private async Task<object> Connect(IOwinContext context, NameValueCollection query, bool reconnect)
        {
            string connectionId = Unprotect(query["connectionToken"]);
            var request = new Request(context.Request.Uri, query);
            var known = Manager.Find(connectionId);
            if (!reconnect && known != null)
            {
                throw new HttpException(400, "Connection already started.");
            }
            var connection = known ?? Manager.Add(new HubConnection(connectionId, HubNameFrom(query), request));
            connection.Request = request;
            connection.LastSeen = DateTime.UtcNow;

            await WithHub(connection, hub => reconnect ? hub.OnReconnected() : hub.OnConnected()).ConfigureAwait(false);
            return new { Messages = await connection.Take(TimeSpan.Zero, context.Request.CallCancelled).ConfigureAwait(false) };
        }

        private async Task<object> Poll(IOwinContext context, NameValueCollection query)
        {
            var connection = Known(query);
            connection.LastSeen = DateTime.UtcNow;
            return new { Messages = await connection.Take(Configuration.ConnectionTimeout, context.Request.CallCancelled).ConfigureAwait(false) };
        }

        private async Task<object> Send(IOwinContext context, NameValueCollection query)
        {
            var connection = Known(query);
            connection.LastSeen = DateTime.UtcNow;

            string body;
            using (var reader = new StreamReader(context.Request.Body ?? Stream.Null, Encoding.UTF8))
            {
                body = await reader.ReadToEndAsync().ConfigureAwait(false);
            }
            if (body.StartsWith("data=", StringComparison.Ordinal))
            {
                body = HttpUtility.ParseQueryString(body)["data"];
            }

            JObject invocation;
            try
            {
                invocation = JObject.Parse(body);
            }
            catch (JsonException)
            {
                throw new HttpException(400, "The hub invocation is not JSON.");
            }

            var id = invocation["I"];
            string methodName = (string)invocation["M"];
            var args = invocation["A"] as JArray ?? new JArray();
            var hubType = HubType(connection.HubName);
            var method = hubType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.DeclaringType != typeof(Hub) && m.DeclaringType != typeof(object))
                .FirstOrDefault(m => string.Equals(m.Name, methodName, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Count);
            if (method == null)
            {
                return new { I = id, E = "'" + methodName + "' method could not be resolved." };
            }

            try
            {
                object result = null;
                await WithHub(connection, async hub =>
                {
                    var parameters = method.GetParameters();
                    var values = parameters.Select((p, i) => args[i].ToObject(p.ParameterType)).ToArray();
                    object returned;
                    try
                    {
                        returned = method.Invoke(hub, values);
                    }
                    catch (TargetInvocationException ex) when (ex.InnerException != null)
                    {
                        throw ex.InnerException;
                    }
                    if (returned is Task task)
                    {
                        await task.ConfigureAwait(false);
                        var resultProperty = task.GetType().GetProperty("Result");
                        returned = task.GetType().IsGenericType ? resultProperty?.GetValue(task) : null;
                    }
                    result = returned;
                }).ConfigureAwait(false);
                return new { I = id, R = result };
            }
            catch (Exception ex)
            {
                return new { I = id, E = ex.Message };
            }
        }

        private async Task<object> Abort(NameValueCollection query)
        {
            string connectionId = Unprotect(query["connectionToken"]);
            var connection = Manager.Remove(connectionId);
            if (connection != null)
            {
                await WithHub(connection, hub => hub.OnDisconnected(true)).ConfigureAwait(false);
            }
            return new { Aborted = connection != null };
        }

        private void DropExpired()
        {
            foreach (var connection in Manager.Expired())
            {
                if (Manager.Remove(connection.Id) != null)
                {
                    var _ = WithHub(connection, hub => hub.OnDisconnected(false)).ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }

        private async Task WithHub(HubConnection connection, Func<IHub, Task> action)
        {
            var hubType = HubType(connection.HubName);
            var hub = (IHub)(_resolver.GetService(hubType) ?? Activator.CreateInstance(hubType));
            try
            {
                hub.Context = new HubCallerContext(connection.Request, connection.Id);
                hub.Groups = new GroupManager(Manager, connection.HubName);
                await action(hub).ConfigureAwait(false);
            }
            finally
            {
                hub.Dispose();
            }
        }

        private HubConnection Known(NameValueCollection query)
        {
            var connection = Manager.Find(Unprotect(query["connectionToken"]));
            if (connection == null)
            {
                throw new HttpException(404, "Unknown connection; connect or reconnect first.");
            }
            return connection;
        }

        private string HubNameFrom(NameValueCollection query)
        {
            string data = query["connectionData"];
            string name = null;
            if (!string.IsNullOrEmpty(data))
            {
                try
                {
                    name = (string)JArray.Parse(data).First?["name"];
                }
                catch (JsonException)
                {
                    throw new HttpException(400, "connectionData is not a JSON array of hubs.");
                }
            }
            return HubType(name ?? query["hub"]).Name;
        }

        private Type HubType(string name)
        {
            if (name == null || !_hubs.Value.TryGetValue(name, out var type))
            {
                throw new HttpException(400, "'" + name + "' is not a hub.");
            }
            return type;
        }

        private string Protect(string connectionId)
        {
            return _protector == null ? connectionId : Convert.ToBase64String(_protector.Protect(Encoding.UTF8.GetBytes(connectionId)));
        }

        private string Unprotect(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                throw new HttpException(400, "connectionToken is missing.");
            }
            if (_protector == null)
            {
                return token;
            }
            try
            {
                return Encoding.UTF8.GetString(_protector.Unprotect(Convert.FromBase64String(token)));
            }
            catch (Exception)
            {
                throw new HttpException(403, "The connection token is not valid.");
            }
        }

        private static Dictionary<string, Type> FindHubs()
        {
            var hubs = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types.Where(t => IsHub(t)))
                {
                    hubs[type.Name] = type;
                }
            }
            return hubs;
        }

        // A type whose fields can't be loaded here (e.g. a WPF view model under Mono) is no hub.
        private static bool IsHub(Type type)
        {
            try
            {
                return typeof(IHub).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract && type.IsPublic;
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        private sealed class Request : IRequest
        {
            public Request(Uri url, NameValueCollection query)
            {
                Url = url;
                QueryString = new NameValues(query);
            }

            public Uri Url { get; }

            public INameValueCollection QueryString { get; }
        }

        private sealed class NameValues : INameValueCollection
        {
            private readonly NameValueCollection _values;

            public NameValues(NameValueCollection values)
            {
                _values = values;
            }

            public string this[string key] => _values[key];
        }
    }
}

namespace Owin
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNet.SignalR;
    using Microsoft.Owin;
    using Microsoft.AspNet.SignalR.Owin;
    using Microsoft.Owin.Security.DataProtection;

    public static class OwinExtensions
    {
        public static IAppBuilder MapSignalR(this IAppBuilder builder, HubConfiguration configuration)
        {
            return builder.MapSignalR("/signalr", configuration);
        }

        public static IAppBuilder MapSignalR(this IAppBuilder builder, string path, HubConfiguration configuration)
        {
            var dispatcher = new HubDispatcher(path.TrimEnd('/'), configuration.Resolver ?? GlobalHost.DependencyResolver, builder.GetDataProtectionProvider());
            return builder.Use(new Func<Func<IDictionary<string, object>, Task>, Func<IDictionary<string, object>, Task>>(
                next => env => dispatcher.Invoke(new OwinContext(env), () => next(env))));
        }
    }
}
