// Stand-in for the printers' network side: a small HTTP/1.1 server (plain or TLS with the device's own certificate) on 127.0.0.1, and the client a device uses to call the site.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace PrinterStandIn
{
    public sealed class HttpRequest
    {
        public string Method;
        public string Path;
        public string Query;
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];
        public string Text => Encoding.UTF8.GetString(Body);

        public string Header(string name) => Headers.TryGetValue(name, out var value) ? value : null;

        /// <summary>User and password of a Basic Authorization header; null when there is none.</summary>
        public Tuple<string, string> Basic()
        {
            var header = Header("Authorization");
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            var text = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            var colon = text.IndexOf(':');
            return colon < 0 ? Tuple.Create(text, "") : Tuple.Create(text.Substring(0, colon), text.Substring(colon + 1));
        }
    }

    public sealed class HttpResponse
    {
        public int Status = 200;
        public string ContentType = "text/xml; charset=utf-8";
        public byte[] Body = new byte[0];
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static HttpResponse Of(int status, string contentType, string text) =>
            new HttpResponse { Status = status, ContentType = contentType, Body = Encoding.UTF8.GetBytes(text ?? "") };

        public static HttpResponse Unauthorized(string realm)
        {
            var response = Of(401, "text/plain", "Unauthorized");
            response.Headers["WWW-Authenticate"] = "Basic realm=\"" + realm + "\"";
            return response;
        }
    }

    /// <summary>Serves one port: each connection carries one request and is closed after the answer.</summary>
    public sealed class HttpServer
    {
        private readonly string _name;
        private readonly TcpListener _listener;
        private readonly X509Certificate2 _certificate;
        private readonly Func<HttpRequest, HttpResponse> _handle;

        public HttpServer(string name, int port, X509Certificate2 certificate, Func<HttpRequest, HttpResponse> handle)
        {
            _name = name;
            _certificate = certificate;
            _handle = handle;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Task.Run(Accept);
        }

        public int Port { get; }

        public string Url(string host = "127.0.0.1") => (_certificate != null ? "https" : "http") + "://" + host + ":" + Port;

        private async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    if (_certificate != null)
                    {
                        var ssl = new SslStream(stream, false);
                        ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                        stream = ssl;
                    }
                    var request = Read(stream);
                    if (request == null)
                    {
                        return;
                    }
                    HttpResponse response;
                    try { response = _handle(request) ?? HttpResponse.Of(404, "text/plain", "Not found"); }
                    catch (Exception e)
                    {
                        Log.Line(_name, "error answering " + request.Method + " " + request.Path + ": " + e.Message);
                        response = HttpResponse.Of(500, "text/plain", e.Message);
                    }
                    Write(stream, response);
                }
                catch (Exception e) when (e is IOException || e is AuthenticationException || e is SocketException || e is ObjectDisposedException)
                {
                }
            }
        }

        private static HttpRequest Read(Stream stream)
        {
            var head = ReadHead(stream);
            if (head == null)
            {
                return null;
            }
            var lines = head.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var first = lines[0].Split(' ');
            var target = first.Length > 1 ? first[1] : "/";
            var question = target.IndexOf('?');
            var request = new HttpRequest
            {
                Method = first[0],
                Path = Uri.UnescapeDataString(question < 0 ? target : target.Substring(0, question)),
                Query = question < 0 ? "" : target.Substring(question + 1)
            };
            foreach (var line in lines.Skip(1))
            {
                var colon = line.IndexOf(':');
                if (colon > 0)
                {
                    request.Headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            var expect = request.Header("Expect");
            if (expect != null && expect.StartsWith("100", StringComparison.Ordinal))
            {
                WriteText(stream, "HTTP/1.1 100 Continue\r\n\r\n");
            }
            var body = new MemoryStream();
            if ((request.Header("Transfer-Encoding") ?? "").IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                while (true)
                {
                    var size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16);
                    if (size == 0)
                    {
                        ReadLine(stream);
                        break;
                    }
                    Copy(stream, body, size);
                    ReadLine(stream);
                }
            }
            else if (int.TryParse(request.Header("Content-Length"), out var length))
            {
                Copy(stream, body, length);
            }
            request.Body = body.ToArray();
            return request;
        }

        private static void Copy(Stream from, Stream to, int count)
        {
            var buffer = new byte[8192];
            while (count > 0)
            {
                var read = from.Read(buffer, 0, Math.Min(buffer.Length, count));
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }
                to.Write(buffer, 0, read);
                count -= read;
            }
        }

        private static string ReadHead(Stream stream)
        {
            var text = new StringBuilder();
            while (!text.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
            {
                var b = stream.ReadByte();
                if (b < 0)
                {
                    return text.Length == 0 ? null : throw new EndOfStreamException();
                }
                text.Append((char)b);
            }
            return text.ToString();
        }

        private static string ReadLine(Stream stream)
        {
            var text = new StringBuilder();
            while (!text.ToString().EndsWith("\r\n", StringComparison.Ordinal))
            {
                var b = stream.ReadByte();
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }
                text.Append((char)b);
            }
            return text.ToString(0, text.Length - 2);
        }

        private static void Write(Stream stream, HttpResponse response)
        {
            var head = new StringBuilder("HTTP/1.1 " + response.Status + " " + Reason(response.Status) + "\r\n");
            head.Append("Content-Type: " + response.ContentType + "\r\n");
            head.Append("Content-Length: " + response.Body.Length + "\r\n");
            foreach (var header in response.Headers)
            {
                head.Append(header.Key + ": " + header.Value + "\r\n");
            }
            head.Append("Connection: close\r\n\r\n");
            WriteText(stream, head.ToString());
            stream.Write(response.Body, 0, response.Body.Length);
            stream.Flush();
        }

        private static string Reason(int status) =>
            status == 200 ? "OK" : status == 201 ? "Created" : status == 204 ? "No Content" : status == 401 ? "Unauthorized" : status == 404 ? "Not Found" : status == 500 ? "Internal Server Error" : "Status";

        private static void WriteText(Stream stream, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }

    /// <summary>The device's own calls to the site (callbacks, events, device requests).</summary>
    public static class Client
    {
        static Client()
        {
            // A device takes the site's certificate as it comes (the site runs with a self-made one here).
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
        }

        /// <summary>Posts the body; returns the status and the answer's text (also for error statuses).</summary>
        public static Tuple<int, string> Post(string url, string contentType, string body, IDictionary<string, string> headers = null)
        {
            return Send("POST", url, contentType, Encoding.UTF8.GetBytes(body ?? ""), headers);
        }

        public static Tuple<int, string> Send(string method, string url, string contentType, byte[] body, IDictionary<string, string> headers = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.KeepAlive = false;
            request.Timeout = 60000;
            if (contentType != null)
            {
                request.ContentType = contentType;
            }
            foreach (var header in headers ?? new Dictionary<string, string>())
            {
                request.Headers[header.Key] = header.Value;
            }
            try
            {
                if (body != null && method != "GET")
                {
                    request.ContentLength = body.Length;
                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return Tuple.Create((int)response.StatusCode, reader.ReadToEnd());
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse error)
            {
                using (error)
                using (var reader = new StreamReader(error.GetResponseStream()))
                {
                    return Tuple.Create((int)error.StatusCode, reader.ReadToEnd());
                }
            }
        }

        public static string BasicHeader(string user, string password) =>
            "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
    }

    public static class Log
    {
        private static readonly object Gate = new object();

        public static void Line(string device, string text)
        {
            lock (Gate)
            {
                Console.WriteLine("[" + device + "] " + text);
            }
        }
    }
}
