/*
 * Parses an OTP introspection reply and exposes its claims and error description.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Models
{
    public class OtpClaimResponse : Response
    {
        public OtpClaimResponse(string raw)
            : base(raw)
        {
            // Error replies, and replies built from an exception or a status code, leave Claims
            // null.
            if (IsError)
            {
                return;
            }

            // ToList reads the JSON claims once, so later enumeration does not repeat the work.
            var claims = Json.ToClaims().ToList();

            Claims = claims;
        }

        public OtpClaimResponse(System.Exception exception)
            : base(exception)
        {
        }

        public OtpClaimResponse(HttpStatusCode statusCode, string reason, string content)
            : base(statusCode, reason, content)
        {
        }

        public IEnumerable<System.Security.Claims.Claim> Claims { get; }
        public string ErrorDescription => TryGet("error_description");
    }
}
