using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Security.Tests.SecurePullPrintImfp
{
    /// <summary>(Also used by the dashboard and release-settings client tests.) A small HTTP endpoint on 127.0.0.1 that records each request and answers from the handler.</summary>
    public sealed class LoopbackServer : IDisposable
    {
        public sealed class Received
        {
            public string Method, PathAndQuery, Authorization, ContentType, Body;
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<Received, (int Status, string Body)> _answer;
        public readonly ConcurrentQueue<Received> Requests = new ConcurrentQueue<Received>();
        public string BaseUrl { get; }

        public LoopbackServer(Func<Received, (int Status, string Body)> answer)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = $"http://127.0.0.1:{port}/";
            _answer = answer;
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); } catch { return; }
                var request = new Received
                {
                    Method = context.Request.HttpMethod,
                    PathAndQuery = context.Request.RawUrl,
                    Authorization = context.Request.Headers["Authorization"],
                    ContentType = context.Request.ContentType,
                    Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
                };
                Requests.Enqueue(request);
                var (status, body) = _answer(request);
                var bytes = Encoding.UTF8.GetBytes(body ?? "");
                context.Response.StatusCode = status;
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
