// Stand-in for websocket-sharp: an HTTP/1.1 server on a TCP port (TLS when secure) that upgrades GET requests on a service path to websocket sessions and hands other GETs to OnGet.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using IPAddress = System.Net.IPAddress;
using IPEndPoint = System.Net.IPEndPoint;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using WebSocketSharp.Net;
using WebSocketSharp.Net.WebSockets;

namespace WebSocketSharp.Server
{
    public class HttpRequestEventArgs : EventArgs
    {
        internal HttpRequestEventArgs(HttpListenerRequest request, HttpListenerResponse response)
        {
            Request = request;
            Response = response;
        }

        public HttpListenerRequest Request { get; private set; }
        public HttpListenerResponse Response { get; private set; }
    }

    public class HttpServer
    {
        private readonly int _port;
        private readonly bool _secure;
        private TcpListener _listener;
        private Thread _acceptor;
        private volatile bool _listening;

        public HttpServer(int port, bool secure)
        {
            if (port < 1 || port > 65535)
            {
                throw new ArgumentOutOfRangeException(nameof(port));
            }
            _port = port;
            _secure = secure;
            SslConfiguration = new ServerSslConfiguration();
            Log = new Logger();
            WebSocketServices = new WebSocketServiceManager();
        }

        public event EventHandler<HttpRequestEventArgs> OnGet;

        public int Port => _port;
        public bool IsSecure => _secure;
        public bool IsListening => _listening;
        public ServerSslConfiguration SslConfiguration { get; private set; }
        public Logger Log { get; private set; }
        public WebSocketServiceManager WebSocketServices { get; private set; }

        public void AddWebSocketService<TBehavior>(string path, Func<TBehavior> initializer) where TBehavior : WebSocketBehavior
        {
            if (initializer == null)
            {
                throw new ArgumentNullException(nameof(initializer));
            }
            WebSocketServices.Add(new WebSocketServiceHost(path, () => initializer()));
        }

        public void Start()
        {
            if (_listening)
            {
                return;
            }
            if (_secure && SslConfiguration.ServerCertificate == null)
            {
                throw new InvalidOperationException("A secure server needs a server certificate.");
            }
            _listener = new TcpListener(IPAddress.Any, _port);
            _listener.Start();
            _listening = true;
            _acceptor = new Thread(Accept) { IsBackground = true, Name = "websocket server " + _port };
            _acceptor.Start();
            Log.Write(LogLevel.Info, "Listening on port " + _port);
        }

        /// <summary>Stops listening and closes every open session with 1001 (going away).</summary>
        public void Stop()
        {
            if (!_listening)
            {
                return;
            }
            _listening = false;
            _listener.Stop();
            foreach (var host in WebSocketServices.Hosts)
            {
                host.Sessions.CloseAll();
            }
            Log.Write(LogLevel.Info, "Stopped listening on port " + _port);
        }

        private void Accept()
        {
            while (_listening)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception e)
                {
                    if (_listening)
                    {
                        Log.Write(LogLevel.Error, "Accepting failed: " + e.Message);
                    }
                    continue;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            Stream stream = null;
            try
            {
                stream = client.GetStream();
                if (_secure)
                {
                    var ssl = new SslStream(stream, false);
                    ssl.AuthenticateAsServer(SslConfiguration.ServerCertificate, false, SslConfiguration.EnabledSslProtocols, false);
                    stream = ssl;
                }
                var headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
                var requestLine = Frame.ReadHead(stream, headers).Split(' ');
                if (requestLine.Length < 3)
                {
                    Respond(stream, HttpStatusCode.BadRequest, null);
                    client.Close();
                    return;
                }
                var method = requestLine[0];
                var host = headers["Host"] ?? ("localhost:" + _port);
                var url = new Uri((_secure ? "https://" : "http://") + host + requestLine[1]);
                var remote = client.Client.RemoteEndPoint as IPEndPoint;

                if (method == "GET" && (headers["Upgrade"] ?? "").Equals("websocket", StringComparison.OrdinalIgnoreCase))
                {
                    Upgrade(client, stream, url, headers, remote);
                    return;
                }

                var request = new HttpListenerRequest(method, url, headers, remote);
                var response = new HttpListenerResponse();
                if (method == "GET" && OnGet != null)
                {
                    OnGet(this, new HttpRequestEventArgs(request, response));
                }
                else
                {
                    response.StatusCode = (int)HttpStatusCode.NotImplemented;
                }
                Respond(stream, (HttpStatusCode)response.StatusCode, null);
                client.Close();
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Serving a request failed: " + e.Message);
                client.Close();
            }
        }

        private void Upgrade(TcpClient client, Stream stream, Uri url, NameValueCollection headers, IPEndPoint remote)
        {
            var serviceHost = WebSocketServices.Find(url.AbsolutePath);
            var key = headers["Sec-WebSocket-Key"];
            if (serviceHost == null || string.IsNullOrEmpty(key) || headers["Sec-WebSocket-Version"] != "13")
            {
                Respond(stream, serviceHost == null ? HttpStatusCode.NotFound : HttpStatusCode.BadRequest, null);
                client.Close();
                return;
            }

            var behavior = serviceHost.CreateSession();
            var context = new WebSocketContext(url, headers, remote, null);
            HttpStatusCode? refusal;
            string message;
            if (!behavior.Allow(context, serviceHost.Sessions, out refusal, out message))
            {
                Respond(stream, refusal ?? HttpStatusCode.BadRequest, message);
                client.Close();
                return;
            }

            var response = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + Frame.AcceptFor(key) + "\r\n";
            foreach (var protocol in context.SecWebSocketProtocols)
            {
                response += "Sec-WebSocket-Protocol: " + protocol + "\r\n";
                break;
            }
            Frame.WriteText(stream, response + "\r\n");

            context.WebSocket = new WebSocket(client, stream, Log, serviceHost.WaitTime);
            behavior.Start(context, serviceHost.Sessions);
        }

        private static void Respond(Stream stream, HttpStatusCode code, string message)
        {
            var body = System.Text.Encoding.UTF8.GetBytes(message ?? "");
            Frame.WriteText(stream, "HTTP/1.1 " + (int)code + " " + code + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }
    }

    public class WebSocketServiceManager
    {
        private readonly List<WebSocketServiceHost> _hosts = new List<WebSocketServiceHost>();

        public IEnumerable<WebSocketServiceHost> Hosts
        {
            get
            {
                lock (_hosts)
                {
                    return _hosts.ToArray();
                }
            }
        }

        internal void Add(WebSocketServiceHost host)
        {
            lock (_hosts)
            {
                _hosts.RemoveAll(h => h.Path == host.Path);
                _hosts.Add(host);
            }
        }

        internal WebSocketServiceHost Find(string path)
        {
            path = Normalize(path);
            lock (_hosts)
            {
                return _hosts.Find(h => h.Path == path);
            }
        }

        internal static string Normalize(string path)
        {
            path = string.IsNullOrEmpty(path) ? "/" : path;
            return path.Length > 1 ? path.TrimEnd('/') : path;
        }
    }

    public class WebSocketServiceHost
    {
        private readonly Func<WebSocketBehavior> _initializer;

        internal WebSocketServiceHost(string path, Func<WebSocketBehavior> initializer)
        {
            Path = WebSocketServiceManager.Normalize(path);
            _initializer = initializer;
            Sessions = new WebSocketSessionManager();
            WaitTime = TimeSpan.FromSeconds(1);
        }

        public string Path { get; private set; }

        /// <summary>How long a closing session waits for the client's close reply or a pong.</summary>
        public TimeSpan WaitTime { get; set; }

        public WebSocketSessionManager Sessions { get; private set; }

        internal WebSocketBehavior CreateSession()
        {
            return _initializer();
        }
    }

    public class WebSocketSessionManager
    {
        private readonly Dictionary<string, WebSocketBehavior> _sessions = new Dictionary<string, WebSocketBehavior>();

        public int Count
        {
            get
            {
                lock (_sessions)
                {
                    return _sessions.Count;
                }
            }
        }

        internal void Add(WebSocketBehavior session)
        {
            lock (_sessions)
            {
                _sessions[session.ID] = session;
            }
        }

        internal void Remove(WebSocketBehavior session)
        {
            lock (_sessions)
            {
                _sessions.Remove(session.ID);
            }
        }

        internal void CloseAll()
        {
            WebSocketBehavior[] all;
            lock (_sessions)
            {
                all = new List<WebSocketBehavior>(_sessions.Values).ToArray();
            }
            foreach (var session in all)
            {
                session.Context?.WebSocket?.Close(CloseStatusCode.Away);
            }
        }
    }

    public abstract class WebSocketBehavior
    {
        private WebSocketSessionManager _sessions;

        public string ID { get; private set; }
        public DateTime StartTime { get; private set; }
        public WebSocketContext Context { get; private set; }

        protected WebSocketSessionManager Sessions => _sessions;

        /// <summary>Asked before the handshake is answered; false refuses it with the given status and message.</summary>
        protected virtual bool AllowConnection(WebSocketContext context, WebSocketSessionManager sessions, out HttpStatusCode? httpStatusCode, out string errorMessage)
        {
            httpStatusCode = null;
            errorMessage = null;
            return true;
        }

        protected virtual void OnOpen()
        {
        }

        protected virtual void OnMessage(MessageEventArgs e)
        {
        }

        protected virtual void OnError(ErrorEventArgs e)
        {
        }

        protected virtual void OnClose(CloseEventArgs e)
        {
        }

        protected void Post(string data)
        {
            Context.WebSocket.Post(data);
        }

        protected void Post(byte[] data)
        {
            Context.WebSocket.Post(data);
        }

        internal bool Allow(WebSocketContext context, WebSocketSessionManager sessions, out HttpStatusCode? httpStatusCode, out string errorMessage)
        {
            return AllowConnection(context, sessions, out httpStatusCode, out errorMessage);
        }

        /// <summary>Registers the session, runs OnOpen, then receives on the calling thread until the connection ends.</summary>
        internal void Start(WebSocketContext context, WebSocketSessionManager sessions)
        {
            Context = context;
            _sessions = sessions;
            ID = Guid.NewGuid().ToString("N");
            StartTime = DateTime.Now;
            var socket = context.WebSocket;
            socket.OnMessage += (s, e) => OnMessage(e);
            socket.OnError += (s, e) => OnError(e);
            socket.OnClose += (s, e) =>
            {
                sessions.Remove(this);
                OnClose(e);
            };
            sessions.Add(this);
            try
            {
                OnOpen();
            }
            catch (Exception e)
            {
                socket.Log.Write(LogLevel.Error, "OnOpen failed: " + e.Message);
            }
            socket.RunReceiving();
        }
    }
}
