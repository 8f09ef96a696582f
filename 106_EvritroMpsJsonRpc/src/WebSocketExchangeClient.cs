/*
 * Keeps one outbound WebSocket connection to a server alive and answers JSON-RPC requests that
 * arrive on it. Start opens the socket and arms an inactivity timer and a network-change listener.
 * Open, error and close events feed ScheduleReconnect, which uses a single timer to run Disconnect
 * followed by Connect. A binary "RoutingKeyPlease" message is answered with the routing key,
 * authorization and client info. Text messages are parsed as requests, run through the registered
 * handlers on the thread pool, and answered unless their id is 0. Start, Stop and the reconnect
 * path all serialize on lockObj.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using WebSocketSharp;
using WebSocketSharp.Net;

using Newtonsoft.Json;
using System.Reflection;
using System.Net.NetworkInformation;

namespace Evritro.Mps.JsonRpc
{
    public sealed class WebSocketExchangeClient : IJsonRpcExchange, IDisposable
    {
        /// <summary>
        /// Idle limit in milliseconds (two minutes). OnTimer checks it every 40 seconds, so an idle
        /// connection is noticed between 120 and 160 seconds after its last activity.
        /// </summary>
        private const int inactivityTimeout = 120 * 1000;
        /// <summary>
        /// Shared by every instance in the process. The first client built without an explicit
        /// channel gets 1, the next gets 2, and so on.
        /// </summary>
        static int autoIncrementClientChannel;
        private bool started;
        WebSocketSharp.WebSocket webSocketClient;
        private readonly object lockObj = new object();
        Timer inactivityTimer;
        Timer reconnectTimer;

        /// <summary>
        /// Exponents, not seconds: the random bound starts at 2 and doubles up to 64. Each result
        /// is then multiplied by ReconnectDelayInSeconds.
        /// </summary>
        readonly ExponentialBackoff exponentialBackoff = new ExponentialBackoff(1, 6);
        /// <summary>
        /// Holds 1 while the socket is open and 0 otherwise. UpdateConnectionState raises
        /// ConnectionChanged only when this value flips.
        /// </summary>
        int lastConnectionState;
        /// <summary>
        /// TickCount of the last network check, used to ignore address-change bursts within 20
        /// seconds.
        /// </summary>
        int lastNetworkChange = Environment.TickCount;
        List<IJsonRequestHandler> requestHandlers = new List<IJsonRequestHandler>();

        // Under Mono, taking off the last NetworkAddressChanged handler closes the runtime's netlink socket by its number
        // and leaves that socket's handle to the finalizer, which closes the number again later, when it is by then
        // another socket or file of the process (a connection, a listener, a file being written). One handler kept for
        // the process keeps that socket open, so Stop's removal never closes it.
        static WebSocketExchangeClient()
        {
            NetworkChange.NetworkAddressChanged += (sender, e) => { };
        }

        public event EventHandler<ConnectionChangedEventArgs> ConnectionChanged;

        public class ConnectionChangedEventArgs : EventArgs
        {
            public bool Connected { get; set; }
        }

        /// <param name="serverUri">The URI of MPS to connect</param>
        /// <param name="routingKey">The routing key. Construct with CustomerId#RoutingGroup#ClientId</param>
        /// <param name="proxy">Connect to cloud via proxy</param>
        /// <param name="clientChannel">Uniquely identify a WebSocketExchangeClient in a process if there're multiple clients</param>
        public WebSocketExchangeClient(string serverUri, string routingKey, WebProxy proxy = null, int? clientChannel = null)
        {
            if (string.IsNullOrEmpty(serverUri))
            {
                throw new ArgumentNullException("serverUri");
            }

            if (string.IsNullOrEmpty(routingKey))
            {
                throw new ArgumentNullException("routingKey");
            }

            this.ServerUri = serverUri;
            // The channel is appended so clients in one process differ, e.g. "cust#grp#m1" with no
            // channel becomes "cust#grp#m1#1" for the first such client.
            this.RoutingKey = routingKey + "#" + (clientChannel ?? Interlocked.Increment(ref autoIncrementClientChannel));
            this.Proxy = proxy;
            this.Name = this.RoutingKey;
            this.ReconnectDelayInSeconds = 2;
            Logger.Info("[WebSocketExchangeClient.ctor] Constructed with serverUri={0}, routingKey={1}, proxy={2}", this.ServerUri, this.RoutingKey, this.Proxy?.Address);
        }

        /// <param name="serverUri">The URI of MPS to connect</param>
        /// <param name="customerId">The customer ID</param>
        /// <param name="routingGroup">The routing group</param>
        /// <param name="machineId">The machine ID</param>
        public WebSocketExchangeClient(string serverUri, Guid customerId, string routingGroup, string machineId, WebProxy proxy = null)
            : this(serverUri, customerId + "#" + routingGroup + "#" + machineId, proxy) {}

        public string ServerUri { get; private set; }

        public string RoutingKey { get; private set; }

        public WebProxy Proxy { get; private set; }

        public int ReconnectDelayInSeconds { get; set; }

        public IAuthorizationProvider AuthorizationProvider { get; set; }

        public Func<IDictionary<string, string>> AdditionalClientInfoProvider { get; set; }

        public Action<IDictionary<string,string>> FilterClientInfo { get; set; }

        /// <summary>
        /// True while a reconnect is pending. ReconnectCallback nulls the timer after running, so
        /// OnTimer's inactivity check is skipped only until then.
        /// </summary>
        bool IsReconnectionScheduled { get => this.reconnectTimer != null; }

        /// <summary>
        /// Idempotent. Connect only begins an asynchronous handshake, and the outcome arrives
        /// through the OnOpen, OnError and OnClose handlers. lastNetworkChange is reset so address
        /// changes in the first 20 seconds are ignored.
        /// </summary>
        public void Start()
        {
            lock (this.lockObj)
            {
                if (!this.started)
                {
                    this.started = true;
                    this.Connect();
                    this.inactivityTimer = new Timer(OnTimer, null, 40 * 1000, 40 * 1000);
                    lastNetworkChange = Environment.TickCount;
                    NetworkChange.NetworkAddressChanged += this.OnNetworkChanged;
                }
            }
        }

        /// <summary>
        /// started is cleared first so that timer or network callbacks already in flight return
        /// without reconnecting. Both timers are swapped out atomically before disposal.
        /// </summary>
        public void Stop()
        {
            lock (this.lockObj)
            {
                if (this.started)
                {
                    this.started = false;
                    NetworkChange.NetworkAddressChanged -= this.OnNetworkChanged;
                    this.Disconnect();
                    Interlocked.Exchange(ref this.inactivityTimer, null)?.Dispose();
                    Interlocked.Exchange(ref this.reconnectTimer, null)?.Dispose();
                }
            }
        }

        public void Dispose()
        {
            this.Stop();
        }

        public string Name { get; private set; }

        /// <summary>
        /// Only inbound calls are supported; every outbound call throws.
        /// </summary>
        JsonRpcResponse IJsonRpcExchange.SendToRemote(JsonRpcRequest request)
        {
            throw new NotImplementedException("Forward invoke not implemented");
        }

        /// <summary>
        /// Handlers are tried in the order they were added, and the first one to return a response
        /// wins.
        /// </summary>
        void IJsonRpcExchange.AddRemoteRequestHandler(IJsonRequestHandler handler)
        {
            this.requestHandlers.Add(handler);
        }

        /// <summary>
        /// A negative delay means the next backoff value is used. With the defaults, the first
        /// backoff gives 0 or 2 seconds, the second up to 6, and later ones up to 126. One timer is
        /// reused, so a later call replaces the due time of a pending reconnect.
        /// </summary>
        private void ScheduleReconnect(int delayInSeconds = -1)
        {
            lock (this.lockObj)
            {
                if (!this.started)
                {
                    return;
                }

                if (delayInSeconds < 0)
                {
                    delayInSeconds = this.exponentialBackoff.Next() * this.ReconnectDelayInSeconds;
                }

                Logger.Info("[WebSocketExchangeClient.ScheduleReconnect] Will reconnect in {0} seconds.", delayInSeconds);
                this.reconnectTimer = this.reconnectTimer ?? new Timer(ReconnectCallback);
                // A delay of 0 makes the timer fire at once on a pool thread.
                this.reconnectTimer?.Change(delayInSeconds * 1000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Runs under the lock, so it cannot interleave with Stop. Clearing reconnectTimer
        /// afterwards lets later failures schedule a fresh timer.
        /// </summary>
        private void ReconnectCallback(object state)
        {
            lock (this.lockObj)
            {
                if(this.started)
                {
                    Logger.Info("[WebSocketExchangeClient.Reconnect] Reconnecting...");
                    Disconnect();
                    Connect();
                    this.reconnectTimer?.Dispose();
                    this.reconnectTimer = null;
                }
            }
        }

        /// <summary>
        /// Does nothing while a socket object exists. Callers that need a fresh connection call
        /// Disconnect first.
        /// </summary>
        private void Connect()
        {
            if (this.webSocketClient != null)
            {
                return;
            }

            this.webSocketClient = new WebSocketSharp.WebSocket(ServerUri);
            // Adds TLS 1.1 and 1.2 to whatever protocols the library already enables.
            this.webSocketClient.SslConfiguration.EnabledSslProtocols |= System.Security.Authentication.SslProtocols.Tls11 | System.Security.Authentication.SslProtocols.Tls12;
            this.webSocketClient.Log.Output = new WebSocketSharpLogAdaptor(LogLevel.Info).Sink;
            this.webSocketClient.OnOpen += this.WebSocketClient_OnOpen;
            this.webSocketClient.OnError += this.WebSocketClient_OnError;
            this.webSocketClient.OnClose += this.WebSocketClient_OnClose;
            this.webSocketClient.OnMessage += webSocketClient_OnMessage;
            if (this.Proxy != null)
            {
                var cred = this.Proxy.Credentials as System.Net.NetworkCredential;
                // Credentials are passed only when they are a NetworkCredential; otherwise the
                // proxy is used without a user name or password.
                this.webSocketClient.SetProxy(this.Proxy.Address.ToString(), cred?.UserName, cred?.Password);
            }

            this.webSocketClient.ConnectAsync();
        }

        /// <summary>
        /// Handlers are detached before Close, so the close this causes does not reach
        /// WebSocketClient_OnClose and schedule another reconnect. Nulling the field before
        /// UpdateConnectionState makes the state read as 0, raising Connected=false if the socket
        /// had been open.
        /// </summary>
        private void Disconnect()
        {
            if (this.webSocketClient != null)
            {
                this.webSocketClient.OnOpen -= this.WebSocketClient_OnOpen;
                this.webSocketClient.OnError -= this.WebSocketClient_OnError;
                this.webSocketClient.OnClose -= this.WebSocketClient_OnClose;
                this.webSocketClient.OnMessage -= webSocketClient_OnMessage;

                if (this.webSocketClient.ReadyState != WebSocketState.Closed)
                {
                    webSocketClient.Close();
                }

                this.webSocketClient = null;
                this.UpdateConnectionState();
            }
        }

        /// <summary>
        /// A successful open resets the backoff, so the next failure starts again from a 0 to 2
        /// second delay.
        /// </summary>
        private void WebSocketClient_OnOpen(object sender, EventArgs e)
        {
            this.exponentialBackoff.Reset();
            UpdateConnectionState();
        }

        private void WebSocketClient_OnError(object sender, ErrorEventArgs e)
        {
            Logger.Warning("[WebSocketExchangeClient.WebSocketClient_OnError] error: " + e.Message);
            // The close handler is detached here so that the close that follows an error does not
            // schedule a second reconnect. That close would override this one.
            this.webSocketClient.OnClose -= this.WebSocketClient_OnClose;
            ScheduleReconnect();
        }

        private void WebSocketClient_OnClose(object sender, CloseEventArgs e)
        {
            Logger.Info("[WebSocketExchangeClient.WebSocketClient_OnClose] reason: " + e.Reason);
            this.UpdateConnectionState();
            // A "Forbidden" close waits 1800 seconds (30 minutes) instead of using the backoff.
            this.ScheduleReconnect(e.Reason == "Forbidden" ? 1800 : -1);
        }

        private void webSocketClient_OnMessage(object sender, MessageEventArgs e)
        {
            if (e.IsText)
            {
                // Requests are handled on the thread pool so handler work does not block the
                // socket's receive path. Any exception is logged and the request gets no reply.
                ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        HandleMessage(e);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("[WebSocketExchangeClient.webSocketClient_OnMessage] Exception: {0}", ex.Message);
                    }
                });
            }
            else if (e.IsBinary)
            {
                // The binary frame is read as UTF-8 lines: the first is the command and the
                // optional second is a key to authorize.
                var bins = Encoding.UTF8.GetString(e.RawData).Split('\n');
                var cmd = bins.FirstOrDefault();
                var newRoutingKey = bins.Length > 1 ? bins[1] : null;
                if (cmd == "RoutingKeyPlease")
                {
                    var routingInfo = "RoutingKey:" + this.RoutingKey;
                    // The reply has three lines: "RoutingKey:<key>", the authorization (empty when
                    // there is no provider or it returns null), and the client-info JSON. The
                    // provider receives the server-supplied line, or the "RoutingKey:..." text
                    // when that is absent.
                    var auth = this.AuthorizationProvider?.GetAuthorization(newRoutingKey ?? routingInfo);
                    var clientInfo = this.PrepareRoutingInfo();
                    var payload = string.Join("\n", routingInfo, auth, clientInfo);
                    this.webSocketClient.Post(Encoding.UTF8.GetBytes(payload));
                    Logger.Info("[WebSocketExchangeClient.webSocketClient_OnMessage] Connected to cloud with routing key: " + this.RoutingKey);
                }
            }
        }

        /// <summary>
        /// A null deserialization result (e.g. the text "null") is skipped. Otherwise, if no
        /// handler answers, a MethodNotFound error is built and logged.
        /// </summary>
        private void HandleMessage(MessageEventArgs e)
        {
            var request = JsonConvert.DeserializeObject<JsonRpcRequest>(e.Data);
            Logger.Info("[WebSocketExchangeClient.HandleMessage] {0}", request?.Method);

            if (request == null)
            {
                Logger.Warning("[WebSocketExchangeClient.HandleMessage] Skip empty request.");
                return;
            }

            JsonRpcResponse response = null;
            foreach(var handler in this.requestHandlers)
            {
                if ((response = handler.Process(request)) != null)
                {
                    break;
                }
            }

            if (response == null)
            {
                response = new JsonRpcResponse()
                {
                    Id = request.Id,
                    Error = new JsonRpcError()
                    {
                        Code = JsonRpcErrorCode.MethodNotFound,
                        Message = "Method not found"
                    }
                };
                Logger.Error("[WebSocketExchangeClient.HandleMessage] Method not found: " + request.Method);
            }

            // Id 0 marks a broadcast: it is processed, but no response is sent, even an error.
            if (request.Id == 0)
            {
                Logger.Info("[WebSocketExchangeClient.HandleMessage] Broadcast message processed. Method:{0}", request.Method);
                return;
            }

            this.webSocketClient.Post(JsonConvert.SerializeObject(response, Defaults.SerializationSettings));
        }

        /// <summary>
        /// Reads the live socket state as 1 (open) or 0. The atomic exchange returns the previous
        /// value, and the event fires only when it changes. For example, an open followed by a
        /// Disconnect raises true and then false.
        /// </summary>
        private void UpdateConnectionState()
        {
            var acitveState = this.webSocketClient?.ReadyState == WebSocketState.Open ? 1 : 0;
            var oldActiveState = Interlocked.Exchange(ref this.lastConnectionState, acitveState);
            if (this.lastConnectionState != oldActiveState)
            {
                var ev = new ConnectionChangedEventArgs()
                {
                    Connected = this.lastConnectionState > 0
                };
                this.ConnectionChanged?.Invoke(this, ev);
            }
        }

        /// <summary>
        /// Values from AdditionalClientInfoProvider are overwritten by the computed IpAddress,
        /// Subnet and ConnectorVersion keys when those are non-empty. FilterClientInfo can still
        /// edit or remove any entry before the dictionary is serialized as a JSON object.
        /// </summary>
        private string PrepareRoutingInfo()
        {
            var version = this.GetConnectorVersion();
            string ipAddress;
            string subnet;
            this.GetConnectorIpAndSubnet(out ipAddress, out subnet);

            var clientInfo = this.AdditionalClientInfoProvider?.Invoke() ?? new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(ipAddress))
            {
                clientInfo["IpAddress"] = ipAddress;
            }

            if (!string.IsNullOrEmpty(subnet))
            {
                clientInfo["Subnet"] = subnet;
            }

            if (!string.IsNullOrEmpty(version))
            {
                clientInfo["ConnectorVersion"] = version;
            }

            this.FilterClientInfo?.Invoke(clientInfo);

            return JsonConvert.SerializeObject(clientInfo);
        }

        /// <summary>
        /// Reads the private "_tcpClient" field of the WebSocket by reflection to find the local
        /// endpoint. If the field is absent or any step fails, both outputs stay null.
        /// </summary>
        private void GetConnectorIpAndSubnet(out string ipAddress, out string subnet)
        {
            ipAddress = subnet = null;
            try
            {
                var bindFlags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField;
                var tcpClient = this.webSocketClient?.GetType()?.GetField("_tcpClient", bindFlags)?.GetValue(this.webSocketClient) as TcpClient;
                var localEndPoint = tcpClient?.Client?.LocalEndPoint as IPEndPoint;
                var localAddress = Utilities.GetIPv4FromNetworkInterfaces(localEndPoint?.Address);
                if(localAddress != null)
                {
                    ipAddress = localAddress.ToString();
                    subnet = Utilities.GetSubnetFromLocalAddress(localAddress);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the AssemblyFileVersion of the assembly containing this class, or null when that
        /// attribute is not present.
        /// </summary>
        private string GetConnectorVersion()
        {
            var attrs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true).OfType<AssemblyFileVersionAttribute>();
            var attr = attrs?.FirstOrDefault();
            return attr?.Version;
        }

        /// <summary>
        /// When no socket exists, lastActivity is 0, so the raw tick count is compared with the
        /// timeout. Skipping the check while a reconnect is pending prevents stacking reconnects
        /// every 40 seconds.
        /// </summary>
        private void OnTimer(object state)
        {
            var now = Environment.TickCount;
            if(this.started && !this.IsReconnectionScheduled)
            {
                var lastActivity = this.webSocketClient?.LastActivityTime ?? 0;
                if ((now - lastActivity) > inactivityTimeout)
                {
                    Logger.Info(string.Format("[WebSocketExchangeClient.OnTimer] Inactivity ({0} ms) detected.", inactivityTimeout));
                    this.ScheduleReconnect(0);
                }
            }
        }

        private void OnNetworkChanged(object sender, EventArgs e)
        {
            if (!this.started)
            {
                return;
            }

            // Address changes often come in bursts. Any change within 20 000 ms of the previous
            // check, or of Start, is ignored.
            if (Math.Abs(Environment.TickCount - lastNetworkChange) < 20 * 1000)
            {
                Logger.Info("[WebSocketExchangeClient.OnNetworkChanged] Skip since too close to last check.");
                return;
            }

            lastNetworkChange = Environment.TickCount;
            Logger.Info("[WebSocketExchangeClient.OnNetworkChanged] Checking connection...");
            // Comparing with false means a null socket gives no reconnect here; only an existing
            // socket that reports not alive triggers one.
            if (this.webSocketClient?.IsAlive == false)
            {
                this.ScheduleReconnect(0);
            }
            else
            {
                Logger.Info("[WebSocketExchangeClient.OnNetworkChanged] Connection is ok.");
            }
        }

        /// <summary>
        /// Produces randomized, doubling delays: Next returns a value in [0, bound), then doubles
        /// the bound up to the ceiling.
        /// </summary>
        class ExponentialBackoff
        {
            private readonly int _min;
            private readonly int _max;
            private int _current;
            private Random _random = new Random();

            /// <summary>
            /// floor and ceiling are powers of two, and negative values are rejected. With (1, 6)
            /// the bound runs 2, 4, 8, 16, 32, 64 and then stays at 64.
            /// </summary>
            public ExponentialBackoff(int floor = 0, int ceiling = 6)
            {
                if (floor < 0 || ceiling < 0)
                {
                    throw new ArgumentException("\'floor\' and \'ceiling\' must be positive number.");
                }

                _min = 1 << floor;
                _max = 1 << ceiling;
                Reset();
            }

            public void Reset()
            {
                _current = _min;
            }

            public int Next()
            {
                // The upper bound is exclusive, so a result of 0 is possible. With the first bound
                // of 2, the result is 0 or 1.
                var result = _random.Next(_current);
                Logger.Info("[ExponentialBackoff.Next] Select a random value less than {0}. Result: {1}", _current, result);
                _current = Math.Min(_max, _current * 2);

                return result;
            }
        }
    }
}
