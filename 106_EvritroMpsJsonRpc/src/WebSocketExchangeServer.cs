using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using WebSocketSharp;
using WebSocketSharp.Net;
using WebSocketSharp.Net.WebSockets;
using WebSocketSharp.Server;

namespace Evritro.Mps.JsonRpc
{
    /// <summary>
    /// JsonRpc Websocket Server
    /// This class and technically the whole JsonRpc routing process is client agnostic.
    /// Any client can embed JsonRpc server just by calling Start and Stop while optionally set WorkerThreadLimit properties.
    /// and capable of fully duplex websocket service over HTTP/HTTPS.
    /// </summary>
    public class WebSocketExchangeServer : IConnectionSessionHost
    {
        public WebSocketExchangeServer(string listeningUri, IAuthorizationValidator validator = null, int connectionLimit = 250, TimeSpan? waitTime = null)
        {
            ListeningUri = new Uri(listeningUri);
            authorizationValidator = validator;
            ConnectionLimit = connectionLimit;
            WaitTime = waitTime ?? TimeSpan.FromSeconds(1);
        }

        public Uri ListeningUri { get; private set; }
        public int ListeningPort => ListeningUri.Port;
        public string ListeningPath => ListeningUri.AbsolutePath;

        private TimeSpan sendTimeOut = TimeSpan.FromSeconds(15);
        public TimeSpan SendTimeout
        {
            get { return sendTimeOut; }
            set { if (value > TimeSpan.Zero) sendTimeOut = value; }
        }
        public int ConnectionLimit { get; }
        public int WorkerThreadLimit { get; set; }
        public TimeSpan WaitTime { get; }

        public void Start()
        {
            Start(null);
        }

        public void Start(X509Certificate2 serverCertficate)
        {
            var secure = ListeningUri.Scheme == Uri.UriSchemeHttps || ListeningUri.Scheme == "wss";
            webSocketServer = new HttpServer(ListeningPort, secure);

            if (serverCertficate != null)
            {
                if (secure)
                {
                    webSocketServer.SslConfiguration.ServerCertificate = serverCertficate;
                }
                else
                {
                    throw new InvalidOperationException("Only use certificate when using WSS.");
                }
            }

            webSocketServer.SslConfiguration.EnabledSslProtocols |= System.Security.Authentication.SslProtocols.Tls11 | System.Security.Authentication.SslProtocols.Tls12;
            webSocketServer.Log.Output = new WebSocketSharpLogAdaptor(LogLevel.Info).Sink;

            webSocketServer.AddWebSocketService(ListeningPath, () => new WebSocketSession(this));

            foreach (var host in webSocketServer.WebSocketServices.Hosts)
            {
                host.WaitTime = WaitTime;
            }

            webSocketServer.OnGet += (sender, e) =>
            {
                if (!WebSocketServerHttpHealthCheck.HandleHttpGet(e, secure, ListeningPath))
                {
                    e.Response.StatusCode = 404; // Not Found
                }
            };

            webSocketServer.Start();

            Logger.Info("[WebSocketExchangeServer.Start] Websocket started. Listening on {0}", ListeningUri);
        }

        public void Stop()
        {
            webSocketServer.Stop();
            Logger.Info("[WebSocketExchangeServer.Stop] Websocket stopped");
        }

        // IConnectionSessionHost implementation
        public event EventHandler<ConnectionSessionEventArgs> SessionAdded;
        public event EventHandler<ConnectionSessionEventArgs> SessionRemoved;
        public event EventHandler<SessionRejectedEventArgs> SessionRejected;

        public int SessionCount => webSocketSessions.Count;

        public IEnumerable<string> ListSessions()
        {
            return webSocketSessions.Keys;
        }

        public IEnumerable<IConnectionSession> ListSessionDetails()
        {
            return webSocketSessions.Values;
        }

        public IConnectionSession GetSession(string sessionId)
        {
            return GetSessionInternal(sessionId);
        }

        public bool ContainsSession(string sessionId)
        {
            return webSocketSessions.ContainsKey(sessionId);
        }

        public void CloseSession(string sessionId)
        {
            webSocketSessions.TryGetValue(sessionId, out var wsSession);
            wsSession?.Close();
        }

        public string FindSessionId(string route, RouteSelection routeSelection)
        {
            return localSessionSelector.SelectSession(this, route, routeSelection);
        }

        public IJsonRpcExchange GetJsonRpcExchange(string routingKey, RouteSelection routeSelection)
        {
            return new RoutableJsonRpcExchange(this, routingKey, routeSelection);
        }

        private WebSocketSession GetSessionInternal(string routingKey)
        {
            WebSocketSession webSocket = null;
            webSocketSessions.TryGetValue(routingKey ?? "", out webSocket);
            return webSocket;
        }
        // END IConnectionSessionHost implementation

        private void OnResponseArrive(JsonRpcResponse response)
        {
            if (pendingRequests.TryRemove(response.Id, out var entry))
            {
                entry.Response = response;
                entry.ReadyEvent.Set();
            }
            else
            {
                Logger.Error("[WebSocketExchangeServer.OnResponseArrive] Unsolicited response received. Id:{0}", response.Id);
            }
        }

        private void OnResponseArrive(JsonRpcResponse response, WebSocketSession session)
        {
            if (pendingRequests.TryGetValue(response.Id, out var entry)
                && ReferenceEquals(entry.Session, session)
                && ((ICollection<KeyValuePair<int, RpcMessageEntry>>)pendingRequests).Remove(new KeyValuePair<int, RpcMessageEntry>(response.Id, entry)))
            {
                entry.Response = response;
                entry.ReadyEvent.Set();
            }
            else
            {
                Logger.Error("[WebSocketExchangeServer.OnResponseArrive] Unsolicited response received. Id:{0}", response.Id);
            }
        }

        private void AddWebSocketSession(WebSocketSession session)
        {
            webSocketSessions[session.RoutingKey] = session;
            SessionAdded?.Invoke(this, new ConnectionSessionEventArgs(session));
            Logger.Info($"[WebSocketExchangeServer.AddWebSocketSession] Authenticated session count:{webSocketSessions.Count}");
        }

        private void RemoveWebSocketSession(WebSocketSession session)
        {
            if (session.RoutingKey == null)
            {
                return;
            }

            webSocketSessions.TryRemove(session.RoutingKey ?? "", out var removed);

            if (removed == null)
            {
                Logger.Warning("[WebSocketExchangeServer.RemoveWebSocketSession] '{0}' already removed.", session.RoutingKey);
            }
            else if (removed.ID != session.ID)
            {
                // Trickiness here;
                // The new sesssion may arrive before the old one gets cleaned up,
                // so it may happen that we got the latest session instead of the fail to get back through TryRemove function.
                webSocketSessions.TryAdd(removed.RoutingKey, removed);
            }
            else
            {
                Logger.Info("[WebSocketExchangeServer] Session removed : " + session.RoutingKey);
                SessionRemoved?.Invoke(this, new ConnectionSessionEventArgs(removed));
            }
        }

        private void BroadCast(string route, string request)
        {
            var count = 0;

            foreach (var connection in webSocketSessions.Where(x => x.Key.StartsWith(route)).Select(x => x.Value))
            {
                try
                {
                    connection.SendString(request);
                    count++;
                }
                catch
                {
                    //Ignore broadcast failed connections
                }
            }
            Logger.Info("[WebSocketExchangeServer.BroadCast] Message posted to {0}, Connection count:{1}", route, count);
        }

        #region private fields
        private sealed class RpcMessageEntry : IDisposable
        {
            public DateTime Timestamp;
            public JsonRpcRequest Request;
            public JsonRpcResponse Response;
            public WebSocketSession Session;
            public ManualResetEventSlim ReadyEvent = new ManualResetEventSlim();

            public RpcMessageEntry(JsonRpcRequest request)
            {
                Timestamp = DateTime.UtcNow;
                Request = request;
            }

            public void Dispose()
            {
                ReadyEvent.Dispose();
            }
        }
        private HttpServer webSocketServer;
        private readonly SessionSelector localSessionSelector = new SessionSelector();
        private IAuthorizationValidator authorizationValidator;
        private readonly ConcurrentDictionary<string, WebSocketSession> webSocketSessions = new ConcurrentDictionary<string, WebSocketSession>();
        private readonly ConcurrentDictionary<int, RpcMessageEntry> pendingRequests = new ConcurrentDictionary<int, RpcMessageEntry>();
        #endregion

        #region private classes

        private sealed class RoutableJsonRpcExchange : IJsonRpcExchange
        {
            private readonly WebSocketExchangeServer _server;
            private readonly string _routingKey;
            private readonly RouteSelection _routeSelection;

            public RoutableJsonRpcExchange(WebSocketExchangeServer server, string routingKey, RouteSelection routeSelection)
            {
                _server = server;
                _routingKey = routingKey;
                _routeSelection = routeSelection;
                Name = routingKey;
            }

            public string Name { get; private set; }

            public JsonRpcResponse SendToRemote(JsonRpcRequest request)
            {
                Logger.Info("[RoutableJsonRpcExchange.SendToRemote] method:{0}, routingKey:{1}, strategy:{2}", request.Method, _routingKey, _routeSelection);

                if (_routeSelection == RouteSelection.Broadcast)
                {
                    request.Id = 0;
                    _server.BroadCast(_routingKey, Newtonsoft.Json.JsonConvert.SerializeObject(request));
                    return new JsonRpcResponse {Id = 0};
                }

                var sessionId = _server.FindSessionId(_routingKey, _routeSelection);
                var session = _server.GetSessionInternal(sessionId);
                if (session == null)
                {
                    var text = "The specified session is not found: " + _routingKey;
                    Logger.Info("[RoutableJsonRpcExchange.SendToRemote] {0}", text);
                    throw new JsonRpcException(text, new KeyNotFoundException()) {Code = 1};
                }

                var rpcRequest = Newtonsoft.Json.JsonConvert.SerializeObject(request);

                using (var requestEntry = new RpcMessageEntry(request) { Session = session })
                {
                    _server.pendingRequests[request.Id] = requestEntry;
                    session.SendString(rpcRequest);

                    if (!requestEntry.ReadyEvent.Wait(_server.SendTimeout))
                    {
                        _server.pendingRequests.TryRemove(request.Id, out var removed);
                        var text = "Timed out waiting for client to respond: " + _routingKey;
                        Logger.Info("[RoutableJsonRpcExchange.SendToRemote] {0}", text);
                        throw new JsonRpcException(text, new TimeoutException());
                    }

                    return requestEntry.Response;
                }
            }

            public void AddRemoteRequestHandler(IJsonRequestHandler handler)
            {
                throw new NotSupportedException();
            }
        }

        private sealed class WebSocketSession : WebSocketBehavior, IConnectionSession
        {
            private static int lastThreadCountUpdate = Environment.TickCount; // constant 2 seconds cache refresh
            private static int lastWorkerThreadCount;
            private bool _authorized;

            // IConnectionSession members
            string IConnectionSession.SessionId => RoutingKey;

            string IConnectionSession.Tag => ID;

            DateTime IConnectionSession.StartTimeUtc => StartTime.ToUniversalTime();
            IDictionary<string, string> IConnectionSession.Properties => _properties;

            // This is actually routingKey, mapped to internal session management concept
            public string RoutingKey { get; private set; }
            private IDictionary<string, string> _properties = new Dictionary<string, string>();
            private WebSocketExchangeServer _server;

            public WebSocketSession(WebSocketExchangeServer server)
            {
                _server = server;
            }

            protected override bool AllowConnection(WebSocketContext context, WebSocketSessionManager sessions, out HttpStatusCode? httpStatusCode, out string errorMessage)
            {
                httpStatusCode = null;
                errorMessage = null;
                // Echo requests are "healthcheck" requests.  Not counted towards connection limits.
                if (context.SecWebSocketProtocols.Contains("echo-protocol"))
                {
                    return true;
                }

                SessionRejectionReason? rejectedReason = null;
                if (sessions.Count >= _server.ConnectionLimit)
                {
                    rejectedReason = SessionRejectionReason.AtConnectionLimit;
                }
                else if (_server.WorkerThreadLimit > 0 && GetWorkerThreadCount() > _server.WorkerThreadLimit)
                {
                    rejectedReason = SessionRejectionReason.AtWorkerThreadLimit;
                }

                if (rejectedReason != null)
                {
                    // Rejection of a session
                    _server.SessionRejected?.Invoke(_server, new SessionRejectedEventArgs(rejectedReason.Value));
                    httpStatusCode = HttpStatusCode.ServiceUnavailable;
                    errorMessage = rejectedReason.ToString();
                    return false;
                }

                return true;
            }

            private void SetAdditionalInfo(string json)
            {
                try
                {
                    if (!string.IsNullOrEmpty(json))
                    {
                        var props = Newtonsoft.Json.Linq.JObject.Parse(json);
                        foreach (var prop in props)
                        {
                            _properties[prop.Key] = Convert.ToString(prop.Value);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Warning("[WebSocketSession.SetProperties] Failed parsing client's additional info. Exception:{0}", e.Message);
                }
            }

            private static int GetWorkerThreadCount()
            {
                // Reduces overhead by cacheing the thread count
                if (Environment.TickCount - lastThreadCountUpdate > 2000)
                {
                    ThreadPool.GetMaxThreads(out var workerThreads, out var _);
                    ThreadPool.GetAvailableThreads(out var availableThreads, out var __);
                    lastWorkerThreadCount = workerThreads - availableThreads;
                    lastThreadCountUpdate = Environment.TickCount;
                }
                return lastWorkerThreadCount;
            }

            protected override void OnOpen()
            {
                base.OnOpen();
                Post(System.Text.Encoding.UTF8.GetBytes(Constants.RoutingKeyPlease));
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                if (e.IsText)
                {
                    // Responses after connection has been authorized
                    if (_authorized)
                    {
                        JsonRpcResponse resp;
                        try
                        {
                            resp = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonRpcResponse>(e.Data);
                        }
                        catch (Exception x)
                        {
                            resp = new JsonRpcResponse {Error = new JsonRpcError {Code = JsonRpcErrorCode.ParserError, Message = x.Message}};
                        }

                        _server.OnResponseArrive(resp, this);
                    }
                    else
                    {
                        Logger.Warning("[WebSocketSession.OnMessage] Skip unauthorized request from {0}", this.Context.UserEndPoint);
                    }
                }
                else if (e.IsBinary)
                {
                    // Initial message, containing RoutingKey:<routingKey>
                    try
                    {
                        var xtra = System.Text.Encoding.UTF8.GetString(e.RawData).Split('\n');
                        if (xtra[0].StartsWith(Constants.RoutingKeyPrefix))
                        {
                            var auth = xtra.Skip(1).FirstOrDefault();
                            if (_server.authorizationValidator?.ValidateAuthorization(auth, xtra[0]) == false)
                            {
                                throw new UnauthorizedAccessException("Unauthorized session: " + xtra[0]);
                            }

                            _authorized = true;

                            RoutingKey = xtra[0].Substring(Constants.RoutingKeyPrefix.Length);

                            var info = string.Join("\n", xtra.Skip(2));
                            SetAdditionalInfo(info);

                            _server.AddWebSocketSession(this);
                            Logger.Info("[WebSocketSession.OnMessage] Session added. RoutingKey:{0}, AdditionalInfo:{1}", RoutingKey, info);
                        }
                        else
                        {
                            Logger.Warning("[WebSocketSession.OnMessage] Unsolicited binary message received, length={0}", e.RawData.Length);
                        }
                    }
                    catch (Exception x)
                    {
                        Logger.Warning("[WebSocketSession.OnMessage] Session Forbidden: {0}", x.Message);
                        Context?.WebSocket?.Close(CloseStatusCode.Normal, Constants.Forbidden);
                    }
                }

                base.OnMessage(e);
            }

            protected override void OnClose(CloseEventArgs e)
            {
                _server.RemoveWebSocketSession(this);
                base.OnClose(e);
            }

            public void SendString(string data)
            {
                Post(data);
            }

            public void Close()
            {
                Context?.WebSocket?.Close(CloseStatusCode.Normal);
            }
        }
        #endregion
    }
}
