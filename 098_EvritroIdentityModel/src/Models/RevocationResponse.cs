/*
 * Response type for revocation requests that exposes the error description from the reply.
 */
using System;
using System.Net;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Models
{
    public class RevocationResponse : Response
    {
        /// <summary>
        /// Builds a success response with OK status and no content, without any raw reply to parse.
        /// </summary>
        public RevocationResponse()
            : base(HttpStatusCode.OK, "OK", null)
        {
        }

        public RevocationResponse(string raw)
            : base(raw)
        {
        }

        public RevocationResponse(System.Exception exception)
            : base(exception)
        {
        }

        public RevocationResponse(HttpStatusCode statusCode, string reason, string content)
            : base(statusCode, reason, content)
        {
        }

        public string ErrorDescription => TryGet("error_description");
    }
}
