// Stand-in for Microsoft.Owin: typed view of the OWIN environment of one request.
using System.Collections.Generic;
using System.Security.Principal;

namespace Microsoft.Owin
{
    public interface IOwinContext
    {
        IOwinRequest Request { get; }

        IOwinResponse Response { get; }

        IDictionary<string, object> Environment { get; }

        T Get<T>(string key);

        IOwinContext Set<T>(string key, T value);
    }

    public class OwinContext : IOwinContext
    {
        public OwinContext() : this(new Dictionary<string, object>(System.StringComparer.Ordinal))
        {
        }

        public OwinContext(IDictionary<string, object> environment)
        {
            Environment = environment;
            Request = new OwinRequest(environment);
            Response = new OwinResponse(environment);
        }

        public IOwinRequest Request { get; }

        public IOwinResponse Response { get; }

        public IDictionary<string, object> Environment { get; }

        public IPrincipal Authentication => Request.User;

        public T Get<T>(string key)
        {
            return Environment.TryGetValue(key, out var value) && value is T typed ? typed : default(T);
        }

        public IOwinContext Set<T>(string key, T value)
        {
            Environment[key] = value;
            return this;
        }
    }
}
