// Stand-in for Microsoft.Owin: response side of the OWIN environment (owin.Response* keys).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Owin
{
    public interface IOwinResponse
    {
        IDictionary<string, object> Environment { get; }
        int StatusCode { get; set; }
        string ReasonPhrase { get; set; }
        IHeaderDictionary Headers { get; }
        Stream Body { get; set; }
        string ContentType { get; set; }
        long? ContentLength { get; set; }
        void OnSendingHeaders(Action<object> callback, object state);
        void Write(string text);
        void Write(byte[] data);
        Task WriteAsync(string text);
        Task WriteAsync(byte[] data);
        Task WriteAsync(byte[] data, CancellationToken token);
    }

    public class OwinResponse : IOwinResponse
    {
        public OwinResponse(IDictionary<string, object> environment)
        {
            Environment = environment;
        }

        public IDictionary<string, object> Environment { get; }

        public int StatusCode
        {
            get => Environment.TryGetValue("owin.ResponseStatusCode", out var value) && value is int code ? code : 200;
            set => Environment["owin.ResponseStatusCode"] = value;
        }

        public string ReasonPhrase
        {
            get => Environment.TryGetValue("owin.ResponseReasonPhrase", out var value) ? value as string : null;
            set => Environment["owin.ResponseReasonPhrase"] = value;
        }

        public IHeaderDictionary Headers
        {
            get
            {
                if (!(Environment.TryGetValue("owin.ResponseHeaders", out var value) && value is IDictionary<string, string[]> raw))
                {
                    raw = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
                    Environment["owin.ResponseHeaders"] = raw;
                }
                return new HeaderDictionary(raw);
            }
        }

        public Stream Body
        {
            get => Environment.TryGetValue("owin.ResponseBody", out var value) ? value as Stream : null;
            set => Environment["owin.ResponseBody"] = value;
        }

        public string ContentType { get => Headers["Content-Type"]; set => Headers["Content-Type"] = value; }

        public long? ContentLength
        {
            get => long.TryParse(Headers["Content-Length"], out var length) ? length : (long?)null;
            set
            {
                if (value.HasValue) Headers["Content-Length"] = value.Value.ToString();
                else Headers.Remove("Content-Length");
            }
        }

        public void OnSendingHeaders(Action<object> callback, object state)
        {
            if (Environment.TryGetValue("server.OnSendingHeaders", out var value) && value is Action<Action<object>, object> register)
            {
                register(callback, state);
            }
        }

        public void Write(string text) => Write(Encoding.UTF8.GetBytes(text));

        public void Write(byte[] data) => Body.Write(data, 0, data.Length);

        public Task WriteAsync(string text) => WriteAsync(Encoding.UTF8.GetBytes(text));

        public Task WriteAsync(byte[] data) => WriteAsync(data, CancellationToken.None);

        public Task WriteAsync(byte[] data, CancellationToken token) => Body.WriteAsync(data, 0, data.Length, token);
    }
}
