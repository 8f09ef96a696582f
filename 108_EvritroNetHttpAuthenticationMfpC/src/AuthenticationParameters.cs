/*
 * Holds the fields of the customer-key Authorization header and converts between them and an
 * AuthenticationHeaderValue whose parameter is the base64 of a UTF-8 list of key=value pairs
 * joined by commas. The parsing constructors decode that list and pass it, with the scheme,
 * through Intialize, which rejects a blank scheme, credentials or signature and fills in defaults.
 * The parameterless constructor skips that check and relies on the property setters. The implicit
 * operators use Parameter for output and the header constructor for input, so text written by one
 * is read by the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Text;

namespace Evritro.Net.Http.Authentication.MfpCustomerKey
{
    public class AuthenticationParameters
    {
        /// <summary>
        /// Used when no algorithm is given, and when a parsed algorithm is missing or blank.
        /// </summary>
        public const string DefaultAlgorithm = "SHA256";

        public static class Parameters
        {
            public const string Credentials = "credentials";
            public const string Signature = "signature";
            public const string Headers = "headers";
            public const string Algorithm = "algorithm";
        }

        public string Scheme { get; internal set; } = "CK_RSA";

        public string Algorithm { get; set; } = DefaultAlgorithm;

        public AuthenticationParameters() { }

        /// <summary>
        /// A null headers string passes null on, which Intialize turns into an empty array, while
        /// "host;date" becomes two entries.
        /// </summary>
        public AuthenticationParameters(string scheme, string credentials, string signature, string headers = "", string algorthim = DefaultAlgorithm)
            : this(scheme, credentials, signature, headers?.Split(';'), algorthim)
        { }

        public AuthenticationParameters(string scheme, string credentials, string signature, string[] headers = null, string algorthim = DefaultAlgorithm)
        {
            Intialize(scheme, credentials, signature, headers, algorthim);
        }

        public AuthenticationParameters(string input)
            : this(AuthenticationHeaderValue.Parse(input))
        { }

        public AuthenticationParameters(AuthenticationHeaderValue authenticationHeader)
        {
            // The header parameter must be base64; FromBase64String throws on anything else.
            var bytes = Convert.FromBase64String(authenticationHeader.Parameter);
            var dictionary = Encoding.UTF8.GetString(bytes)
                .Split(',')
                .Select(i =>
                {
                    // Splitting at the first '=' keeps any later '=' in the value, so
                    // "signature=ab==" gives value "ab==". An entry with no '=' makes Substring
                    // throw, and a repeated key makes ToDictionary throw.
                    var index = i.IndexOf('=');
                    return new { key = i.Substring(0, index), value = i.Substring(index + 1) };
                })
                .ToDictionary(i => i.key, i => i.value);

            // Missing keys and blank values both come back as null, so "headers=" yields an empty
            // list and a blank algorithm falls back to the default.
            string GetValue(string key, IReadOnlyDictionary<string, string> values)
            {
                var value = values.ContainsKey(key) ? values[key] : null;
                return string.IsNullOrWhiteSpace(value) == false ? value : null;
            }

            Intialize(
                authenticationHeader.Scheme,
                GetValue(Parameters.Credentials, dictionary),
                GetValue(Parameters.Signature, dictionary),
                GetValue(Parameters.Headers, dictionary)?.Split(';'),
                GetValue(Parameters.Algorithm, dictionary));
        }

        public static implicit operator AuthenticationHeaderValue(AuthenticationParameters parameters)
        {
            var bytes = Encoding.UTF8.GetBytes(parameters.Parameter);

            return new AuthenticationHeaderValue(parameters.Scheme,
                Convert.ToBase64String(bytes));
        }

        public static implicit operator AuthenticationParameters(AuthenticationHeaderValue header)
        {
            return new AuthenticationParameters(header);
        }

        private void Intialize(string scheme, string credentials, string signature, string[] headers, string algorthim)
        {
            if (string.IsNullOrWhiteSpace(scheme))
            {
                throw new ArgumentNullException(nameof(scheme));
            }

            if (string.IsNullOrWhiteSpace(credentials))
            {
                throw new ArgumentNullException(nameof(credentials));
            }

            if (string.IsNullOrWhiteSpace(signature))
            {
                throw new ArgumentNullException(nameof(signature));
            }

            if (string.IsNullOrWhiteSpace(algorthim))
            {
                algorthim = DefaultAlgorithm;
            }

            Scheme = scheme;
            Credentials = credentials;
            Signature = signature;
            // Normalizing null to an empty array lets later joins and enumerations of Headers run
            // without a null check.
            Headers = headers ?? new string[] { };
            Algorithm = algorthim;
        }

        /// <summary>
        /// Example: credentials c1, headers [host, date], signature s and the default algorithm
        /// give "credentials=c1,headers=host;date,signature=s,algorithm=SHA256".
        /// </summary>
        public string Parameter => $"{Parameters.Credentials}={Credentials},{Parameters.Headers}={string.Join(";", Headers ?? new string[] { })},{Parameters.Signature}={Signature},{Parameters.Algorithm}={Algorithm}";
        public string Credentials { get; set; }

        public string[] Headers { get; set; }

        public string Signature { get; set; }

        public override string ToString()
        {
            return $"{Scheme} {Parameter}";
        }
    }
}
