// Stand-in for Microsoft.Owin: request side of the OWIN environment (owin.Request* and server.* keys).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Threading;

namespace Microsoft.Owin
{
    public interface IOwinRequest
    {
        IDictionary<string, object> Environment { get; }
        string Method { get; set; }
        string Scheme { get; set; }
        string Protocol { get; set; }
        PathString PathBase { get; set; }
        PathString Path { get; set; }
        QueryString QueryString { get; set; }
        string Host { get; }
        Uri Uri { get; }
        IHeaderDictionary Headers { get; }
        Stream Body { get; set; }
        string ContentType { get; }
        string Accept { get; }
        string RemoteIpAddress { get; }
        int? RemotePort { get; }
        string LocalIpAddress { get; }
        int? LocalPort { get; }
        bool IsSecure { get; }
        IPrincipal User { get; set; }
        CancellationToken CallCancelled { get; }
        T Get<T>(string key);
        IOwinRequest Set<T>(string key, T value);
    }

    public class OwinRequest : IOwinRequest
    {
        public OwinRequest(IDictionary<string, object> environment)
        {
            Environment = environment;
        }

        public IDictionary<string, object> Environment { get; }

        public string Method { get => Get<string>("owin.RequestMethod"); set => Set("owin.RequestMethod", value); }

        public string Scheme { get => Get<string>("owin.RequestScheme"); set => Set("owin.RequestScheme", value); }

        public string Protocol { get => Get<string>("owin.RequestProtocol"); set => Set("owin.RequestProtocol", value); }

        public PathString PathBase { get => new PathString(Get<string>("owin.RequestPathBase")); set => Set("owin.RequestPathBase", value.Value ?? string.Empty); }

        public PathString Path { get => new PathString(Get<string>("owin.RequestPath")); set => Set("owin.RequestPath", value.Value ?? string.Empty); }

        public QueryString QueryString { get => new QueryString(Get<string>("owin.RequestQueryString")); set => Set("owin.RequestQueryString", value.Value ?? string.Empty); }

        public string Host => Headers["Host"];

        public Uri Uri
        {
            get
            {
                var query = QueryString.HasValue ? "?" + QueryString.Value : string.Empty;
                return new Uri(Scheme + "://" + Host + PathBase.Value + Path.Value + query);
            }
        }

        public IHeaderDictionary Headers
        {
            get
            {
                var raw = Get<IDictionary<string, string[]>>("owin.RequestHeaders");
                if (raw == null)
                {
                    raw = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
                    Set("owin.RequestHeaders", raw);
                }
                return new HeaderDictionary(raw);
            }
        }

        public Stream Body { get => Get<Stream>("owin.RequestBody"); set => Set("owin.RequestBody", value); }

        public string ContentType => Headers["Content-Type"];

        public string Accept => Headers["Accept"];

        public string RemoteIpAddress => Get<string>("server.RemoteIpAddress");

        public int? RemotePort => int.TryParse(Get<string>("server.RemotePort"), out var port) ? port : (int?)null;

        public string LocalIpAddress => Get<string>("server.LocalIpAddress");

        public int? LocalPort => int.TryParse(Get<string>("server.LocalPort"), out var port) ? port : (int?)null;

        public bool IsSecure => string.Equals(Scheme, "https", StringComparison.OrdinalIgnoreCase);

        public IPrincipal User { get => Get<IPrincipal>("server.User"); set => Set("server.User", value); }

        public CancellationToken CallCancelled => Get<CancellationToken>("owin.CallCancelled");

        public T Get<T>(string key)
        {
            return Environment.TryGetValue(key, out var value) && value is T typed ? typed : default(T);
        }

        public IOwinRequest Set<T>(string key, T value)
        {
            Environment[key] = value;
            return this;
        }
    }
}
