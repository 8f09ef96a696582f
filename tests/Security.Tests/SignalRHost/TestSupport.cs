using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Newtonsoft.Json.Linq;

namespace Security.Tests.SignalRHost
{
    internal sealed class TestLog : ILogProvider, ILogger
    {
        public ConcurrentQueue<string> Lines { get; } = new ConcurrentQueue<string>();
        public ILogger Runtime => this;
        public ILogger Deployment => this;
        public ILogger Timing => this;
        public bool IncludeVerbose { get; set; } = true;
        public void Log(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue(messageFormat);
        public void LogError(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue("ERROR " + messageFormat);
        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) => Lines.Enqueue("ERROR " + messageFormat + " " + exception);
        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue(messageFormat);
    }

    /// <summary>
    /// Interface double: calls go to the handler registered under the method name; others return
    /// default values (completed tasks for async members).
    /// </summary>
    internal sealed class Fake<T> : RealProxy where T : class
    {
        private readonly Dictionary<string, Func<object[], object>> _handlers = new Dictionary<string, Func<object[], object>>();

        public Fake() : base(typeof(T))
        {
        }

        public ConcurrentQueue<Tuple<string, object[]>> Calls { get; } = new ConcurrentQueue<Tuple<string, object[]>>();

        public T Object => (T)GetTransparentProxy();

        public Fake<T> On(string method, Func<object[], object> handler)
        {
            _handlers[method] = handler;
            return this;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            Calls.Enqueue(Tuple.Create(method.Name, call.Args));
            object result = _handlers.TryGetValue(method.Name, out var handler) ? handler(call.Args) : Default(method.ReturnType);
            if (result != null && typeof(Task).IsAssignableFrom(method.ReturnType) && !(result is Task))
            {
                result = FromResult(method.ReturnType, result);
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }

        private static object Default(Type type)
        {
            if (type == typeof(void)) return null;
            if (type == typeof(Task)) return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            {
                var inner = type.GetGenericArguments()[0];
                return FromResult(type, inner.IsValueType ? Activator.CreateInstance(inner) : null);
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        private static object FromResult(Type taskType, object value)
        {
            var inner = taskType.GetGenericArguments()[0];
            return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(inner).Invoke(null, new[] { value });
        }
    }

    internal static class Net
    {
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// A device browser on the hub's long-polling endpoint.
    /// </summary>
    internal sealed class DeviceClient : IDisposable
    {
        private readonly HttpClient _http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private readonly string _endpoint;
        private readonly List<JObject> _received = new List<JObject>();
        private int _invocation;

        public DeviceClient(string endpoint)
        {
            _endpoint = endpoint.TrimEnd('/');
        }

        public string Endpoint => _endpoint;

        public string ConnectionId { get; private set; }

        public string ConnectionToken { get; private set; }

        public async Task ConnectAsync(string query)
        {
            var negotiate = JObject.Parse(await _http.GetStringAsync(_endpoint + "/negotiate"));
            ConnectionId = (string)negotiate["ConnectionId"];
            ConnectionToken = (string)negotiate["ConnectionToken"];
            var connect = await GetAsync("connect", "&connectionData=" + Uri.EscapeDataString("[{\"name\":\"devicehub\"}]") + "&" + query);
            connect.EnsureSuccessStatusCode();
            Collect(JObject.Parse(await connect.Content.ReadAsStringAsync()));
        }

        public Task<HttpResponseMessage> GetAsync(string command, string query = "")
        {
            return _http.GetAsync(_endpoint + "/" + command + "?connectionToken=" + Uri.EscapeDataString(ConnectionToken) + query);
        }

        public async Task<JObject> InvokeAsync(string method, params object[] args)
        {
            var invocation = new JObject { ["H"] = "devicehub", ["M"] = method, ["A"] = JArray.FromObject(args), ["I"] = (_invocation++).ToString() };
            var response = await _http.PostAsync(_endpoint + "/send?connectionToken=" + Uri.EscapeDataString(ConnectionToken),
                new StringContent("data=" + Uri.EscapeDataString(invocation.ToString()), Encoding.UTF8, "application/x-www-form-urlencoded"));
            response.EnsureSuccessStatusCode();
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Polls until a message for the method arrives (or the time is up); returns all received for it.
        /// </summary>
        public async Task<List<JObject>> WaitForAsync(string method, int count = 1, int seconds = 10)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (Received(method).Count < count && DateTime.UtcNow < until)
            {
                var poll = await GetAsync("poll");
                poll.EnsureSuccessStatusCode();
                Collect(JObject.Parse(await poll.Content.ReadAsStringAsync()));
            }
            return Received(method);
        }

        public List<JObject> Received(string method)
        {
            lock (_received)
            {
                return _received.Where(m => (string)m["M"] == method).ToList();
            }
        }

        private void Collect(JObject answer)
        {
            lock (_received)
            {
                _received.AddRange(answer["Messages"].Cast<JObject>());
            }
        }

        public void Dispose() => _http.Dispose();
    }

    /// <summary>
    /// A redis-server on a free loopback port, without persistence.
    /// </summary>
    internal sealed class RedisServer : IDisposable
    {
        private readonly Process _process;

        public RedisServer()
        {
            Port = Net.FreePort();
            // Not redirected: under Mono, disposing a process whose output is still read asynchronously can close a
            // descriptor twice, and the second close can hit a socket of another test.
            _process = Process.Start(new ProcessStartInfo("redis-server", $"--port {Port} --bind 127.0.0.1 --save \"\" --appendonly no --loglevel warning")
            {
                UseShellExecute = false
            });
            var until = DateTime.UtcNow.AddSeconds(10);
            while (DateTime.UtcNow < until)
            {
                try
                {
                    using (var client = new TcpClient("127.0.0.1", Port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            throw new InvalidOperationException("redis-server did not start");
        }

        public int Port { get; }

        public string Configuration => "127.0.0.1:" + Port;

        private bool _disposed;

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            try
            {
                _process.Kill();
                _process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            _process.Dispose();
        }
    }
}
