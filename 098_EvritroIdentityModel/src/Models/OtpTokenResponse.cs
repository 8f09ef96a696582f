/*
 * Wraps an OTP token reply and reads the token, its type, its lifetime and the error description
 * from the JSON.
 */
using System;
using System.Net;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Models
{
    public class OtpTokenResponse : Response
    {
        public OtpTokenResponse(string raw)
            : base(raw)
        {
        }

        public OtpTokenResponse(System.Exception exception)
            : base(exception)
        {
        }

        public string OtpToken => TryGet("otp_token");
        public OtpTokenResponse(HttpStatusCode statusCode, string reason, string content)
            : base(statusCode, reason, content)
        {
        }

        public string TokenType => TryGet("token_type");
        public string ErrorDescription => TryGet("error_description");

        public long ExpiresIn
        {
            get
            {
                // A missing or non-numeric value gives 0. For example, "3600" returns 3600, while
                // "abc" or a number beyond the long range returns 0.
                var value = TryGet("expires_in");
                if (value == null) return 0;
                long result;
                return long.TryParse(value, out result) ? result : 0;
            }
        }
    }
}
