using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Security.Tests.IdentityModel
{
    /// <summary>
    /// A small identity service on 127.0.0.1: discovery, key set, and whatever the test answers on
    /// other paths. Every request is recorded.
    /// </summary>
    public sealed class LoopbackIdentityServer : IDisposable
    {
        public class Received
        {
            public string Method;
            public string Path;
            public string Query;
            public Dictionary<string, string> Headers;
            public string Body;

            public Dictionary<string, string> Form => Body.Split('&').Where(p => p.Length > 0)
                .Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => Uri.UnescapeDataString(p[0].Replace('+', ' ')), p => Uri.UnescapeDataString(p.Length > 1 ? p[1].Replace('+', ' ') : ""));
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<Received, (int Status, string Json)> _answer;

        public ConcurrentQueue<Received> Requests { get; } = new ConcurrentQueue<Received>();

        public string Authority { get; }

        public string KeySetJson { get; set; } = "{\"keys\":[]}";

        public LoopbackIdentityServer(Func<Received, (int Status, string Json)> answer)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Authority = $"http://127.0.0.1:{port}/login";
            _answer = answer;
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                var request = context.Request;
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                var received = new Received
                {
                    Method = request.HttpMethod,
                    Path = request.Url.AbsolutePath,
                    Query = request.Url.Query,
                    Headers = request.Headers.AllKeys.ToDictionary(k => k, k => request.Headers[k], StringComparer.OrdinalIgnoreCase),
                    Body = body
                };

                (int Status, string Json) answer;
                if (received.Path == "/login/.well-known/openid-configuration")
                {
                    answer = (200, "{" +
                        $"\"issuer\":\"{Authority}\"," +
                        $"\"jwks_uri\":\"{Authority}/.well-known/jwks\"," +
                        $"\"token_endpoint\":\"{Authority}/connect/token\"," +
                        $"\"userinfo_endpoint\":\"{Authority}/connect/userinfo\"," +
                        $"\"device_authorization_endpoint\":\"{Authority}/connect/deviceauthorization\"" +
                        "}");
                }
                else if (received.Path == "/login/.well-known/jwks")
                {
                    answer = (200, KeySetJson);
                }
                else
                {
                    Requests.Enqueue(received);
                    answer = _answer(received);
                }

                var bytes = Encoding.UTF8.GetBytes(answer.Json ?? "");
                context.Response.StatusCode = answer.Status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
