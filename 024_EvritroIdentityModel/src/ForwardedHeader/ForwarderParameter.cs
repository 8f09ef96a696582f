/*
 * Immutable token=value pair from a Forwarded element. A blank token throws ArgumentNullException,
 * the value may be null or empty, and ToString joins the two with '='.
 */
using System;
using System.Diagnostics;

namespace Evritro.IdentityModel.ForwardedHeader
{
    [DebuggerDisplay("{Token}={Value}")]
    public class ForwarderParameter
    {
        public ForwarderParameter(string token, string value)
        {
            if (string.IsNullOrWhiteSpace(token)) { throw new ArgumentNullException(nameof(token)); }
            
            Token = token;
            Value = value;
        }

        public string Token { get; }
        public string Value { get; }

        public override string ToString()
        {
            return Token + "=" + Value;
        }
    }
}
