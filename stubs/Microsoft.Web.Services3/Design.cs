// Stand-in for Microsoft.Web.Services3 (WSE 3): the client policy; a username-over-transport assertion makes the proxy send its username token.
using System.Collections.Generic;

namespace Microsoft.Web.Services3.Design
{
    public abstract class PolicyAssertion
    {
    }

    /// <summary>
    /// The username token travels in the message, the transport (https) protects it.
    /// </summary>
    public class UsernameOverTransportAssertion : PolicyAssertion
    {
    }

    public class Policy
    {
        public Policy()
        {
            Assertions = new List<PolicyAssertion>();
        }

        public IList<PolicyAssertion> Assertions { get; private set; }
    }
}
