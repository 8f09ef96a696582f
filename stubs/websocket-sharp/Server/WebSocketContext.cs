// Stand-in for websocket-sharp: what a server session knows about its handshake and connection.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;

namespace WebSocketSharp.Net.WebSockets
{
    public class WebSocketContext
    {
        internal WebSocketContext(Uri requestUri, NameValueCollection headers, IPEndPoint userEndPoint, WebSocket webSocket)
        {
            RequestUri = requestUri;
            Headers = headers;
            UserEndPoint = userEndPoint;
            WebSocket = webSocket;
        }

        public Uri RequestUri { get; private set; }
        public NameValueCollection Headers { get; private set; }
        public IPEndPoint UserEndPoint { get; private set; }
        public WebSocket WebSocket { get; internal set; }

        /// <summary>The subprotocols the client asked for in Sec-WebSocket-Protocol.</summary>
        public IEnumerable<string> SecWebSocketProtocols =>
            (Headers["Sec-WebSocket-Protocol"] ?? "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0);
    }
}
