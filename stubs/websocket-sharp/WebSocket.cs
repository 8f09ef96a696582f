// Stand-in for websocket-sharp: an RFC 6455 websocket over TCP or TLS, as a client (ws://, wss://, optional HTTP proxy) or as the server side of an accepted connection.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using WebSocketSharp.Net;

namespace WebSocketSharp
{
    public class WebSocket : IDisposable
    {
        private readonly Uri _uri;
        private readonly bool _client;
        private readonly object _sendLock = new object();
        private readonly object _stateLock = new object();
        private readonly ManualResetEventSlim _pongReceived = new ManualResetEventSlim();
        private readonly ManualResetEventSlim _closed = new ManualResetEventSlim();
        private TcpClient _tcpClient;
        private Stream _stream;
        private volatile WebSocketState _readyState = WebSocketState.Connecting;
        private int _lastActivity = Environment.TickCount;
        private Thread _receiver;
        private ushort _closeCode = (ushort)CloseStatusCode.NoStatus;
        private string _closeReason = "";
        private Uri _proxyUri;
        private string _proxyUser;
        private string _proxyPassword;

        public WebSocket(string url)
        {
            if (url == null)
            {
                throw new ArgumentNullException(nameof(url));
            }
            _uri = new Uri(url);
            if (_uri.Scheme != "ws" && _uri.Scheme != "wss")
            {
                throw new ArgumentException("The scheme must be ws or wss: " + url, nameof(url));
            }
            _client = true;
            SslConfiguration = new ClientSslConfiguration(_uri.DnsSafeHost);
            Log = new Logger();
            WaitTime = TimeSpan.FromSeconds(5);
        }

        internal WebSocket(TcpClient tcpClient, Stream stream, Logger log, TimeSpan waitTime)
        {
            _tcpClient = tcpClient;
            _stream = stream;
            _readyState = WebSocketState.Open;
            Log = log;
            WaitTime = waitTime;
        }

        public event EventHandler OnOpen;
        public event EventHandler<MessageEventArgs> OnMessage;
        public event EventHandler<ErrorEventArgs> OnError;
        public event EventHandler<CloseEventArgs> OnClose;

        public ClientSslConfiguration SslConfiguration { get; private set; }

        public Logger Log { get; private set; }

        public TimeSpan WaitTime { get; set; }

        public WebSocketState ReadyState => _readyState;

        /// <summary>Environment.TickCount of the last frame sent or received.</summary>
        public int LastActivityTime => _lastActivity;

        /// <summary>Sends a ping and waits up to WaitTime for the pong.</summary>
        public bool IsAlive
        {
            get
            {
                if (_readyState != WebSocketState.Open)
                {
                    return false;
                }
                _pongReceived.Reset();
                if (!Send(Frame.Ping, Encoding.UTF8.GetBytes("alive?")))
                {
                    return false;
                }
                return _pongReceived.Wait(WaitTime);
            }
        }

        public void SetProxy(string url, string username, string password)
        {
            _proxyUri = string.IsNullOrEmpty(url) ? null : new Uri(url);
            _proxyUser = username;
            _proxyPassword = password;
        }

        public void Connect()
        {
            if (!_client || _tcpClient != null)
            {
                Log.Write(LogLevel.Error, "Connect is only allowed once, on a client.");
                return;
            }
            try
            {
                Handshake();
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Connecting to " + _uri + " failed: " + e.Message);
                Error("An error has occurred while connecting.", e);
                Finish((ushort)CloseStatusCode.Abnormal, "An exception has occurred while connecting.", false);
                return;
            }
            lock (_stateLock)
            {
                if (_readyState != WebSocketState.Connecting)
                {
                    return;
                }
                _readyState = WebSocketState.Open;
            }
            Log.Write(LogLevel.Info, "Connected to " + _uri);
            Raise(OnOpen, EventArgs.Empty);
            StartReceiving();
        }

        public void ConnectAsync()
        {
            ThreadPool.QueueUserWorkItem(_ => Connect());
        }

        public void Post(string data)
        {
            Send(Frame.Text, Encoding.UTF8.GetBytes(data ?? ""));
        }

        public void Post(byte[] data)
        {
            Send(Frame.Binary, data);
        }

        public void Close()
        {
            Close(CloseStatusCode.NoStatus, null);
        }

        public void Close(CloseStatusCode code)
        {
            Close(code, null);
        }

        /// <summary>
        /// Sends the close frame and waits up to WaitTime for the peer's reply. Called on the
        /// receiving thread (from a message handler) it returns at once, and the reply ends the
        /// connection when it arrives.
        /// </summary>
        public void Close(CloseStatusCode code, string reason)
        {
            lock (_stateLock)
            {
                if (_readyState == WebSocketState.Closing || _readyState == WebSocketState.Closed)
                {
                    return;
                }
                if (_readyState == WebSocketState.Connecting)
                {
                    _readyState = WebSocketState.Closed;
                    _tcpClient?.Close();
                    return;
                }
                _readyState = WebSocketState.Closing;
                _closeCode = (ushort)code;
                _closeReason = reason ?? "";
            }
            var payload = code == CloseStatusCode.NoStatus ? new byte[0] : Frame.ClosePayload((ushort)code, reason);
            WriteFrame(Frame.Close, payload);
            if (Thread.CurrentThread == _receiver)
            {
                var timer = default(Timer);
                timer = new Timer(_ => { Finish(_closeCode, _closeReason, false); timer.Dispose(); }, null, WaitTime, Timeout.InfiniteTimeSpan);
                return;
            }
            _closed.Wait(WaitTime);
            Finish(_closeCode, _closeReason, true);
        }

        void IDisposable.Dispose()
        {
            Close(CloseStatusCode.Away, null);
        }

        internal void StartReceiving()
        {
            _receiver = new Thread(Receive) { IsBackground = true, Name = "websocket receive" };
            _receiver.Start();
        }

        internal void RunReceiving()
        {
            _receiver = Thread.CurrentThread;
            Receive();
        }

        private void Handshake()
        {
            var port = _uri.Port > 0 ? _uri.Port : (_uri.Scheme == "wss" ? 443 : 80);
            var tcp = new TcpClient();
            _tcpClient = tcp;
            Stream stream;
            if (_proxyUri != null)
            {
                tcp.Connect(_proxyUri.DnsSafeHost, _proxyUri.Port);
                stream = tcp.GetStream();
                var connect = "CONNECT " + _uri.DnsSafeHost + ":" + port + " HTTP/1.1\r\nHost: " + _uri.DnsSafeHost + ":" + port + "\r\n";
                if (!string.IsNullOrEmpty(_proxyUser))
                {
                    connect += "Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_proxyUser + ":" + _proxyPassword)) + "\r\n";
                }
                Frame.WriteText(stream, connect + "\r\n");
                var proxyStatus = Frame.ReadHead(stream, new NameValueCollection());
                if (StatusOf(proxyStatus) != 200)
                {
                    throw new WebSocketException("The proxy refused the tunnel: " + proxyStatus);
                }
            }
            else
            {
                tcp.Connect(_uri.DnsSafeHost, port);
                stream = tcp.GetStream();
            }
            if (_uri.Scheme == "wss")
            {
                var ssl = new SslStream(stream, false, SslConfiguration.ServerCertificateValidationCallback);
                ssl.AuthenticateAsClient(SslConfiguration.TargetHost, null, SslConfiguration.EnabledSslProtocols, false);
                stream = ssl;
            }
            var key = Frame.CreateKey();
            var hostHeader = _uri.IsDefaultPort ? _uri.Host : _uri.Host + ":" + _uri.Port;
            Frame.WriteText(stream,
                "GET " + _uri.PathAndQuery + " HTTP/1.1\r\n" +
                "Host: " + hostHeader + "\r\n" +
                "Upgrade: websocket\r\n" +
                "Connection: Upgrade\r\n" +
                "Sec-WebSocket-Key: " + key + "\r\n" +
                "Sec-WebSocket-Version: 13\r\n\r\n");
            var headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            var status = Frame.ReadHead(stream, headers);
            if (StatusOf(status) != 101)
            {
                throw new WebSocketException("The server refused the websocket handshake: " + status);
            }
            if (headers["Sec-WebSocket-Accept"] != Frame.AcceptFor(key))
            {
                throw new WebSocketException("The server answered with a wrong Sec-WebSocket-Accept.");
            }
            _stream = stream;
            Touch();
        }

        private static int StatusOf(string statusLine)
        {
            var parts = (statusLine ?? "").Split(' ');
            int code;
            return parts.Length > 1 && int.TryParse(parts[1], out code) ? code : 0;
        }

        private void Receive()
        {
            var fragments = default(MemoryStream);
            byte fragmentOpcode = 0;
            try
            {
                while (true)
                {
                    var frame = Frame.Read(_stream);
                    if (frame == null)
                    {
                        break;
                    }
                    Touch();
                    switch (frame.Opcode)
                    {
                        case Frame.Text:
                        case Frame.Binary:
                        case Frame.Continuation:
                            if (frame.Opcode != Frame.Continuation)
                            {
                                fragmentOpcode = frame.Opcode;
                                fragments = new MemoryStream();
                            }
                            if (fragments == null)
                            {
                                throw new WebSocketException("A continuation frame arrived with no message to continue.");
                            }
                            fragments.Write(frame.Payload, 0, frame.Payload.Length);
                            if (frame.Fin)
                            {
                                var data = fragments.ToArray();
                                fragments = null;
                                Deliver(new MessageEventArgs(fragmentOpcode, data));
                            }
                            break;
                        case Frame.Ping:
                            WriteFrame(Frame.Pong, frame.Payload);
                            break;
                        case Frame.Pong:
                            _pongReceived.Set();
                            break;
                        case Frame.Close:
                            ReceivedClose(frame.Payload);
                            return;
                    }
                }
            }
            catch (Exception e)
            {
                if (_readyState == WebSocketState.Open)
                {
                    Log.Write(LogLevel.Error, "Receiving failed: " + e.Message);
                }
            }
            Finish((ushort)CloseStatusCode.Abnormal, "", false);
        }

        private void ReceivedClose(byte[] payload)
        {
            ushort code = (ushort)CloseStatusCode.NoStatus;
            var reason = "";
            if (payload.Length >= 2)
            {
                code = (ushort)((payload[0] << 8) | payload[1]);
                reason = Encoding.UTF8.GetString(payload, 2, payload.Length - 2);
            }
            var replied = false;
            lock (_stateLock)
            {
                if (_readyState == WebSocketState.Open)
                {
                    _readyState = WebSocketState.Closing;
                    _closeCode = code;
                    _closeReason = reason;
                    replied = true;
                }
            }
            if (replied)
            {
                WriteFrame(Frame.Close, payload.Length >= 2 ? Frame.ClosePayload(code, null) : new byte[0]);
            }
            _closed.Set();
            Finish(_closeCode, _closeReason, true);
        }

        private void Deliver(MessageEventArgs e)
        {
            try
            {
                OnMessage?.Invoke(this, e);
            }
            catch (Exception x)
            {
                Log.Write(LogLevel.Error, "A message handler failed: " + x.Message);
                Error("An exception has occurred during an OnMessage event.", x);
            }
        }

        /// <summary>Ends the connection once: closes the stream and raises OnClose.</summary>
        private void Finish(ushort code, string reason, bool wasClean)
        {
            lock (_stateLock)
            {
                if (_readyState == WebSocketState.Closed)
                {
                    return;
                }
                _readyState = WebSocketState.Closed;
            }
            _closed.Set();
            try
            {
                _stream?.Dispose();
                _tcpClient?.Close();
            }
            catch
            {
            }
            Log.Write(LogLevel.Info, "Closed with code " + code + (string.IsNullOrEmpty(reason) ? "" : ": " + reason));
            Raise(OnClose, new CloseEventArgs(code, reason, wasClean));
        }

        private bool Send(byte opcode, byte[] payload)
        {
            if (_readyState != WebSocketState.Open)
            {
                Log.Write(LogLevel.Error, "The connection is not open; nothing was sent.");
                return false;
            }
            return WriteFrame(opcode, payload);
        }

        private bool WriteFrame(byte opcode, byte[] payload)
        {
            var bytes = Frame.Build(opcode, payload, _client);
            try
            {
                lock (_sendLock)
                {
                    _stream.Write(bytes, 0, bytes.Length);
                    _stream.Flush();
                }
                Touch();
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Sending failed: " + e.Message);
                Error("An exception has occurred while sending data.", e);
                Finish((ushort)CloseStatusCode.Abnormal, "", false);
                return false;
            }
        }

        private void Touch()
        {
            _lastActivity = Environment.TickCount;
        }

        private void Error(string message, Exception exception)
        {
            Raise(OnError, new ErrorEventArgs(message, exception));
        }

        private void Raise<T>(EventHandler<T> handler, T args)
        {
            try
            {
                handler?.Invoke(this, args);
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "An event handler failed: " + e.Message);
            }
        }

        private void Raise(EventHandler handler, EventArgs args)
        {
            try
            {
                handler?.Invoke(this, args);
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "An event handler failed: " + e.Message);
            }
        }
    }

    public class WebSocketException : Exception
    {
        public WebSocketException(string message) : base(message)
        {
        }
    }
}
