// Stand-in for websocket-sharp: TLS settings, HTTP status codes and the plain HTTP request/response of the websocket server.
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace WebSocketSharp.Net
{
    public enum HttpStatusCode
    {
        SwitchingProtocols = 101,
        OK = 200,
        BadRequest = 400,
        NotFound = 404,
        MethodNotAllowed = 405,
        InternalServerError = 500,
        NotImplemented = 501,
        ServiceUnavailable = 503
    }

    public class ClientSslConfiguration
    {
        internal ClientSslConfiguration(string targetHost)
        {
            TargetHost = targetHost;
            EnabledSslProtocols = SslProtocols.None;
        }

        public string TargetHost { get; set; }

        /// <summary>None lets the system choose.</summary>
        public SslProtocols EnabledSslProtocols { get; set; }

        /// <summary>Null keeps the system's certificate validation.</summary>
        public RemoteCertificateValidationCallback ServerCertificateValidationCallback { get; set; }
    }

    public class ServerSslConfiguration
    {
        public X509Certificate2 ServerCertificate { get; set; }

        public SslProtocols EnabledSslProtocols { get; set; } = SslProtocols.None;
    }

    public sealed class HttpListenerRequest
    {
        internal HttpListenerRequest(string method, Uri url, NameValueCollection headers, IPEndPoint remoteEndPoint)
        {
            HttpMethod = method;
            Url = url;
            Headers = headers;
            RemoteEndPoint = remoteEndPoint;
        }

        public string HttpMethod { get; private set; }
        public Uri Url { get; private set; }
        public NameValueCollection Headers { get; private set; }
        public IPEndPoint RemoteEndPoint { get; private set; }
        public string UserHostName => Headers["Host"];
    }

    public sealed class HttpListenerResponse
    {
        public int StatusCode { get; set; } = (int)HttpStatusCode.OK;
    }
}
