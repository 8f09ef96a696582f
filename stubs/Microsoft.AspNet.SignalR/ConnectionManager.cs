// Stand-in for Microsoft.AspNet.SignalR: the connection registry of the hub host — connections, their groups and pending messages, and sends to clients, groups or all (locally or through a scale-out bus).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Infrastructure
{
    public interface IConnectionManager
    {
        IHubContext GetHubContext<T>() where T : IHub;
    }

    internal interface IScaleoutBus : IDisposable
    {
        Task Publish(JObject envelope);
    }

    internal sealed class HubConnection
    {
        private readonly object _sync = new object();
        private readonly List<JObject> _pending = new List<JObject>();
        private TaskCompletionSource<bool> _signal;

        public HubConnection(string id, string hubName, IRequest request)
        {
            Id = id;
            HubName = hubName;
            Request = request;
            LastSeen = DateTime.UtcNow;
        }

        public string Id { get; }

        public string HubName { get; }

        public IRequest Request { get; set; }

        public ConcurrentDictionary<string, byte> Groups { get; } = new ConcurrentDictionary<string, byte>(StringComparer.Ordinal);

        public DateTime LastSeen { get; set; }

        public void Enqueue(JObject message)
        {
            TaskCompletionSource<bool> signal;
            lock (_sync)
            {
                _pending.Add(message);
                signal = _signal;
                _signal = null;
            }
            signal?.TrySetResult(true);
        }

        public async Task<List<JObject>> Take(TimeSpan wait, CancellationToken token)
        {
            Task signalled;
            lock (_sync)
            {
                if (_pending.Count > 0 || wait <= TimeSpan.Zero)
                {
                    return Drain();
                }
                _signal = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                signalled = _signal.Task;
            }
            await Task.WhenAny(signalled, Task.Delay(wait, token)).ConfigureAwait(false);
            lock (_sync)
            {
                LastSeen = DateTime.UtcNow;
                return Drain();
            }
        }

        private List<JObject> Drain()
        {
            var messages = new List<JObject>(_pending);
            _pending.Clear();
            return messages;
        }
    }

    internal sealed class ConnectionManager : IConnectionManager, IDisposable
    {
        private readonly ConcurrentDictionary<string, HubConnection> _connections = new ConcurrentDictionary<string, HubConnection>(StringComparer.Ordinal);

        public ConnectionManager(IConfigurationManager configuration)
        {
            Configuration = configuration;
        }

        public IConfigurationManager Configuration { get; }

        public IScaleoutBus Bus { get; set; }

        public IHubContext GetHubContext<T>() where T : IHub
        {
            return new HubContext(this, typeof(T).Name);
        }

        public HubConnection Add(HubConnection connection) => _connections.GetOrAdd(connection.Id, connection);

        public HubConnection Find(string connectionId) => connectionId != null && _connections.TryGetValue(connectionId, out var connection) ? connection : null;

        public HubConnection Remove(string connectionId) => _connections.TryRemove(connectionId, out var connection) ? connection : null;

        public IEnumerable<HubConnection> Expired()
        {
            var cutoff = DateTime.UtcNow - Configuration.ConnectionTimeout - Configuration.DisconnectTimeout;
            return _connections.Values.Where(c => c.LastSeen < cutoff).ToList();
        }

        public Task AddToGroup(string hubName, string connectionId, string groupName)
        {
            var connection = Find(connectionId);
            if (connection != null && string.Equals(connection.HubName, hubName, StringComparison.OrdinalIgnoreCase))
            {
                connection.Groups[groupName] = 0;
            }
            return Task.CompletedTask;
        }

        public Task RemoveFromGroup(string hubName, string connectionId, string groupName)
        {
            Find(connectionId)?.Groups.TryRemove(groupName, out _);
            return Task.CompletedTask;
        }

        /// <summary>Target kinds: "all", "group" (name = group), "connection" (name = connection id).</summary>
        public Task Send(string hubName, string kind, string name, string[] excluded, string method, object[] args)
        {
            var envelope = new JObject
            {
                ["Hub"] = hubName,
                ["Kind"] = kind,
                ["Name"] = name,
                ["Excluded"] = new JArray((excluded ?? new string[0]).Cast<object>().ToArray()),
                ["Message"] = new JObject
                {
                    ["H"] = hubName,
                    ["M"] = method,
                    ["A"] = JArray.FromObject(args ?? new object[0])
                }
            };

            var bus = Bus;
            if (bus != null)
            {
                return bus.Publish(envelope);
            }
            Deliver(envelope);
            return Task.CompletedTask;
        }

        public void Deliver(JObject envelope)
        {
            string hubName = (string)envelope["Hub"];
            string kind = (string)envelope["Kind"];
            string name = (string)envelope["Name"];
            var excluded = new HashSet<string>(envelope["Excluded"].Values<string>());
            var message = (JObject)envelope["Message"];

            foreach (var connection in _connections.Values)
            {
                if (!string.Equals(connection.HubName, hubName, StringComparison.OrdinalIgnoreCase) || excluded.Contains(connection.Id))
                {
                    continue;
                }
                bool matches = kind == "all"
                    || (kind == "group" && connection.Groups.ContainsKey(name))
                    || (kind == "connection" && connection.Id == name);
                if (matches)
                {
                    connection.Enqueue((JObject)message.DeepClone());
                }
            }
        }

        public void Dispose()
        {
            Bus?.Dispose();
        }
    }

    internal sealed class HubContext : IHubContext
    {
        public HubContext(ConnectionManager manager, string hubName)
        {
            Clients = new HubConnectionContext(manager, hubName);
            Groups = new GroupManager(manager, hubName);
        }

        public IHubConnectionContext<dynamic> Clients { get; }

        public IGroupManager Groups { get; }
    }

    internal sealed class GroupManager : IGroupManager
    {
        private readonly ConnectionManager _manager;
        private readonly string _hubName;

        public GroupManager(ConnectionManager manager, string hubName)
        {
            _manager = manager;
            _hubName = hubName;
        }

        public Task Add(string connectionId, string groupName) => _manager.AddToGroup(_hubName, connectionId, groupName);

        public Task Remove(string connectionId, string groupName) => _manager.RemoveFromGroup(_hubName, connectionId, groupName);
    }

    internal sealed class HubConnectionContext : IHubConnectionContext<object>
    {
        private readonly ConnectionManager _manager;
        private readonly string _hubName;

        public HubConnectionContext(ConnectionManager manager, string hubName)
        {
            _manager = manager;
            _hubName = hubName;
        }

        public object All => new ClientProxy(_manager, _hubName, "all", null, null);

        public object Group(string groupName, params string[] excludeConnectionIds) => new ClientProxy(_manager, _hubName, "group", groupName, excludeConnectionIds);

        public object Client(string connectionId) => new ClientProxy(_manager, _hubName, "connection", connectionId, null);
    }

    /// <summary>
    /// Dynamic proxy: any method called on it (or Invoke(name, args)) becomes a client-side invocation.
    /// </summary>
    public sealed class ClientProxy : DynamicObject
    {
        private readonly ConnectionManager _manager;
        private readonly string _hubName;
        private readonly string _kind;
        private readonly string _name;
        private readonly string[] _excluded;

        internal ClientProxy(ConnectionManager manager, string hubName, string kind, string name, string[] excluded)
        {
            _manager = manager;
            _hubName = hubName;
            _kind = kind;
            _name = name;
            _excluded = excluded;
        }

        public Task Invoke(string method, params object[] args)
        {
            return _manager.Send(_hubName, _kind, _name, _excluded, method, args);
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = Invoke(binder.Name, args);
            return true;
        }
    }
}
