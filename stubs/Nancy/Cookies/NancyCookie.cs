// Stand-in for Nancy: a cookie a response sets, written as a Set-Cookie header.
using System;
using System.Globalization;
using System.Net;
using System.Text;

namespace Nancy.Cookies
{
    public class NancyCookie
    {
        public NancyCookie(string name, string value, bool httpOnly = false)
        {
            Name = name;
            Value = value;
            HttpOnly = httpOnly;
        }

        public string Name { get; }

        public string Value { get; }

        public string Path { get; set; } = "/";

        public DateTime? Expires { get; set; }

        public bool HttpOnly { get; }

        public override string ToString()
        {
            var text = new StringBuilder(Name + "=" + WebUtility.UrlEncode(Value ?? string.Empty));
            if (Expires.HasValue)
            {
                text.Append("; expires=" + Expires.Value.ToUniversalTime().ToString("R", CultureInfo.InvariantCulture));
            }
            text.Append("; path=" + Path);
            if (HttpOnly)
            {
                text.Append("; HttpOnly");
            }
            return text.ToString();
        }
    }
}
