// Stand-in for Nancy: the request, its response and per-request items while a request runs.
using System.Collections.Generic;
using Nancy.Security;

namespace Nancy
{
    public class NancyContext
    {
        public Request Request { get; set; }

        public Response Response { get; set; }

        public dynamic Parameters { get; set; } = new DynamicDictionary();

        public IDictionary<string, object> Items { get; } = new Dictionary<string, object>();

        public IUserIdentity CurrentUser { get; set; }
    }
}
