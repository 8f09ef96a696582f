// Stand-in for Microsoft.Web.Services3 (WSE 3): the endpoint reference a client proxy sends its requests to.
using System;

namespace Microsoft.Web.Services3.Addressing
{
    public class EndpointReference
    {
        public EndpointReference(Uri address)
        {
            Address = address;
        }

        public Uri Address { get; private set; }
    }
}
