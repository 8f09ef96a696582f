// Stand-in for the secure-print cloud services: the identity service (discovery and jwks at / and /login, client registration, token, user info, device authorization).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Evritro.DataProtection;
using Evritro.Net.Http.Authentication.MfpCustomerKey;
using Evritro.Net.Http.Canonicalization;
using Newtonsoft.Json.Linq;

namespace CloudServices
{
    public static class Identity
    {
        private static Seed State => Program.State;

        public static Resp Handle(Req r)
        {
            bool login = r.Seg.Length > 0 && r.Seg[0].Equals("login", StringComparison.OrdinalIgnoreCase);
            var issuer = r.Authority + (login ? "/login" : "");
            var path = string.Join("/", r.Seg.Skip(login ? 1 : 0)).ToLowerInvariant();
            switch (path)
            {
                case ".well-known/openid-configuration": return r.Method == "GET" ? Discovery(issuer) : null;
                case ".well-known/jwks": return r.Method == "GET" ? Resp.Json(Tokens.Jwks()) : null;
                case "client/registration": return r.Method == "POST" ? Register(r) : null;
                case "connect/token": return r.Method == "POST" ? Token(r, issuer) : null;
                case "connect/userinfo": return UserInfo(r);
                case "connect/deviceauthorization": return r.Method == "POST" ? DeviceAuthorization(r, issuer) : null;
                default: return null;
            }
        }

        /// <summary>The discovery document of the issuer the caller addressed (its endpoints under that issuer).</summary>
        private static Resp Discovery(string issuer) => Resp.Json(new JObject
        {
            ["issuer"] = issuer,
            ["jwks_uri"] = issuer + "/.well-known/jwks",
            ["token_endpoint"] = issuer + "/connect/token",
            ["userinfo_endpoint"] = issuer + "/connect/userinfo",
            ["device_authorization_endpoint"] = issuer + "/connect/deviceauthorization",
            ["registration_endpoint"] = issuer + "/client/registration",
            ["grant_types_supported"] = new JArray("password", "client_credentials", "urn:mps:oauth:grant-type:client-credentials",
                "urn:mps:oauth:grant-type:external-login-authentication", "urn:ietf:params:oauth:grant-type:device_code", "urn:mps:oauth:grant-type:secure-asset-token"),
            ["response_types_supported"] = new JArray("token"),
            ["subject_types_supported"] = new JArray("public"),
            ["id_token_signing_alg_values_supported"] = new JArray("RS256"),
            ["token_endpoint_auth_methods_supported"] = new JArray("client_secret_basic", "client_secret_post")
        });

        private static Resp Error(string error, string description, int code = 400) =>
            Resp.Json(new JObject { ["error"] = error, ["error_description"] = description }, code);

        // ---- client registration (CK_RSA signed with the customer's key) ----

        private static Resp Register(Req r)
        {
            AuthenticationParameters signature;
            try { signature = new AuthenticationParameters(r.Authorization); }
            catch (Exception) { return Error("invalid_client", "The request carries no customer-key signature.", 401); }
            if (signature.Scheme != "CK_RSA" || !Guid.TryParse(signature.Credentials, out var customerId) || State.Customer(customerId) == null)
                return Error("invalid_client", "Unknown customer or signature scheme.", 401);
            var key = State.Customer(customerId).PublicKey(State);
            if (key == null)
                return Error("invalid_client", $"No registration key is known for customer {customerId}.", 401);
            var validator = new KeyCacheHttpMessageValidator(new MfpCustomerKeyCache(new KnownKey(customerId, key)), new HttpMessageCanonicalizer());
            if (!validator.ValidateAsync(new ListenerMessage(r)).GetAwaiter().GetResult())
                return Error("invalid_client", "The customer-key signature does not match the request.", 401);

            var body = r.Json;
            var claimed = body.SelectTokens("client_claims.claims[?(@.type == 'urn:mps:claim:customer-id')].value").Select(t => (string)t).FirstOrDefault();
            if (claimed != null && (!Guid.TryParse(claimed, out var c) || c != customerId))
                return Error("invalid_client_metadata", "The customer-id claim names another customer.");
            var clientId = customerId.ToString("N") + "." + Guid.NewGuid().ToString("N");
            Console.WriteLine($"registered client {clientId} '{body["client_name"]}' grants [{string.Join(" ", body["grant_types"] ?? new JArray())}]");
            return Resp.Json(new JObject
            {
                ["client_id"] = clientId,
                ["client_secret"] = Secret(clientId),
                ["client_name"] = body["client_name"],
                ["grant_types"] = body["grant_types"],
                ["scope"] = body["scope"],
                ["client_id_issued_at"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                ["client_secret_expires_at"] = 0
            }, 201);
        }

        /// <summary>A client's secret: HMAC of its id under the stand-in's key, so it needs no table.</summary>
        private static string Secret(string clientId)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(State.ClientSecretKey)))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(clientId))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>The customer of the authenticated client (Basic header or form fields), or null.</summary>
        private static Customer Client(Req r, NameValueCollection form, out string clientId)
        {
            string id = form["client_id"], secret = form["client_secret"];
            if (r.Authorization != null && r.Authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(r.Authorization.Substring(6).Trim())).Split(new[] { ':' }, 2);
                id = HttpUtility.UrlDecode(pair[0]);
                secret = pair.Length > 1 ? HttpUtility.UrlDecode(pair[1]) : null;
            }
            clientId = id;
            if (id == null || secret != Secret(id) || !Guid.TryParse(id.Split('.')[0], out var customerId)) return null;
            var customer = State.Customer(customerId);
            var asked = r.Query["customer-id"];
            return asked == null || Guid.TryParse(asked, out var a) && a == customerId ? customer : null;
        }

        // ---- token ----

        private static Resp Token(Req r, string issuer)
        {
            var form = r.Form;
            var customer = Client(r, form, out var clientId);
            if (customer == null) return Error("invalid_client", "Unknown client, wrong secret or another customer.");
            var scope = form["scope"] ?? "";
            var grant = form["grant_type"];
            switch (grant)
            {
                case "client_credentials":
                case "urn:mps:oauth:grant-type:client-credentials":
                    return TokenAnswer(Tokens.Issue(issuer, "urn:mps:imfp", new[]
                    {
                        new Claim("sub", clientId), new Claim("client_id", clientId), new Claim("scope", scope),
                        new Claim("urn:mps:claim:customer-id", customer.Id.ToString())
                    }, State.TokenLifetimeSeconds), null, scope);
                case "urn:mps:oauth:grant-type:secure-asset-token":
                    if (!Guid.TryParse(form["urn:mps:claim:secure-asset-id"], out var assetId) || customer.Devices.All(d => d.Id != assetId) ||
                        form["urn:mps:claim:customer-id"] != null && !string.Equals(form["urn:mps:claim:customer-id"], customer.Id.ToString(), StringComparison.OrdinalIgnoreCase))
                        return Error("invalid_grant", "The asset is not a device of the client's customer.");
                    return TokenAnswer(Tokens.Asset(State, issuer, customer.Id, assetId), null, scope, State.AssetTokenLifetimeSeconds);
                case "urn:ietf:params:oauth:grant-type:device_code":
                    return DeviceCode(form, issuer, clientId, customer);
            }

            User user;
            string amr;
            if (grant == "password")
            {
                user = customer.Users.FirstOrDefault(u => string.Equals(u.Username, form["username"], StringComparison.OrdinalIgnoreCase) && u.Password == form["password"]);
                amr = "pwd";
            }
            else if (grant == "urn:mps:oauth:grant-type:external-login-authentication")
            {
                var provider = form["urn:mps:oauth:external-login-authentication:provider"];
                var key = form["urn:mps:oauth:external-login-authentication:provider-id"] ?? "";
                user = customer.Users.FirstOrDefault(u => Matches(u, provider, key));
                amr = provider;
                if (user != null && user.PinExpired && (provider ?? "").Contains(":pin"))
                    return Error("expired_pin_code", "The user's PIN has expired.");
            }
            else
            {
                return Error("unsupported_grant_type", $"Grant type '{grant}' is not supported.");
            }

            if (user == null) return Error("invalid_grant", "The credentials match no user of the customer.");
            if (user.Guest && form["AccessPolicy"] == "deny-guests") return Error("access_denied", "Guests are denied.");
            var cardKey = form["urn:mps:claim:subject:hash:card"];
            if (!string.IsNullOrEmpty(cardKey) && user.RegisteredCardKeys.Add(cardKey))
                Console.WriteLine($"card registered to {user.Username}");
            return UserTokens(user, issuer, clientId, scope, amr);
        }

        /// <summary>Whether the external-login key the site sent names this user: the site sends either the raw card
        /// ("raw:card") or a key made from the credential (Base64 on-site, SHA-256 hex with cloud authentication).</summary>
        private static bool Matches(User u, string provider, string key)
        {
            IEnumerable<string> KeysOf(string text) => text == null ? Enumerable.Empty<string>() : Ids.Keys(text);
            switch (provider)
            {
                case "managed-print-solutions:raw:card":
                    return u.CardKeys.Contains(key) || KeysOf(key).Any(u.RegisteredCardKeys.Contains);
                case "managed-print-solutions:card":
                    return u.CardKeys.Contains(key);
                case "managed-print-solutions:pin":
                    return u.Pin != null && KeysOf(u.Username + ":" + u.Pin).Concat(KeysOf(u.Username.ToLowerInvariant() + ":" + u.Pin)).Contains(key);
                case "managed-print-solutions:pin-code":
                    return u.Pin != null && KeysOf(u.Pin.ToLowerInvariant()).Contains(key);
                case "managed-print-solutions:email-pin":
                    return u.Pin != null && u.Email != null && KeysOf(u.Email + ":" + u.Pin).Concat(KeysOf(u.Email.ToLowerInvariant() + ":" + u.Pin)).Contains(key);
                default:
                    return false;
            }
        }

        private static Resp UserTokens(User user, string issuer, string clientId, string scope, string amr)
        {
            var claims = Tokens.UserClaims(user);
            var access = Tokens.Issue(issuer, "urn:mps:imfp", claims.Concat(new[] { new Claim("client_id", clientId), new Claim("scope", scope), new Claim("amr", amr) }), State.TokenLifetimeSeconds);
            var id = scope.Split(' ').Contains("openid") ? Tokens.Issue(issuer, clientId, claims.Concat(new[] { new Claim("amr", amr) }), State.TokenLifetimeSeconds) : null;
            Console.WriteLine($"signed in {user.Username} ({amr})");
            return TokenAnswer(access, id, scope);
        }

        private static Resp TokenAnswer(string access, string id, string scope, int? lifetime = null)
        {
            var answer = new JObject
            {
                ["access_token"] = access, ["token_type"] = "Bearer", ["expires_in"] = lifetime ?? State.TokenLifetimeSeconds, ["scope"] = scope
            };
            if (id != null) answer["id_token"] = id;
            return Resp.Json(answer);
        }

        // ---- user info ----

        private static Resp UserInfo(Req r)
        {
            var principal = Tokens.Read(r.Bearer ?? r.Form["access_token"]);
            if (principal == null || principal.Get("client_id") == "secure-asset")
                return new Resp { Code = 401, Headers = { ["WWW-Authenticate"] = "Bearer error=\"invalid_token\"" } };
            var customerId = Guid.Parse(principal.Get("urn:mps:claim:customer-id"));
            var user = State.User(customerId, principal.Get("sub"));
            var claims = user != null ? Tokens.UserClaims(user) : new List<Claim> { new Claim("sub", principal.Get("sub")), new Claim("urn:mps:claim:customer-id", customerId.ToString()) };
            var answer = new JObject();
            foreach (var claim in claims) answer[claim.Type] = claim.Value;
            return Resp.Json(answer);
        }

        // ---- device authorization (QR sign-in) ----

        private static Resp DeviceAuthorization(Req r, string issuer)
        {
            var form = r.Form;
            var customer = Client(r, form, out var clientId);
            if (customer == null) return Error("invalid_client", "Unknown client, wrong secret or another customer.");
            if (!Guid.TryParse(form["urn:mps:claim:secure-asset-id"], out var assetId) || customer.Devices.All(d => d.Id != assetId))
                return Error("invalid_request", "The asset is not a device of the client's customer.");
            var random = new Random();
            const string letters = "BCDFGHJKLMNPQRSTVWXZ";
            var userCode = new string(Enumerable.Range(0, 9).Select(i => i == 4 ? '-' : letters[random.Next(letters.Length)]).ToArray());
            var grant = new DeviceGrant
            {
                DeviceCode = Guid.NewGuid().ToString("N"), UserCode = userCode, ClientId = clientId, Scope = form["scope"] ?? "",
                CustomerId = customer.Id, AssetId = assetId, Expires = DateTime.UtcNow.AddMinutes(10)
            };
            State.DeviceGrants[grant.DeviceCode] = grant;
            Console.WriteLine($"QR sign-in at asset {assetId} (routing key {form["routing_key"]}): user code {userCode}; answer with 'approve {userCode} USER' or 'deny {userCode}'");
            return Resp.Json(new JObject
            {
                ["device_code"] = grant.DeviceCode, ["user_code"] = userCode,
                ["verification_uri"] = issuer + "/device", ["verification_uri_complete"] = issuer + "/device?user_code=" + userCode,
                ["expires_in"] = 600, ["interval"] = 5
            });
        }

        private static Resp DeviceCode(NameValueCollection form, string issuer, string clientId, Customer customer)
        {
            if (!State.DeviceGrants.TryGetValue(form["device_code"] ?? "", out var grant) || grant.ClientId != clientId)
                return Error("invalid_grant", "Unknown device code.");
            if (grant.Expires < DateTime.UtcNow) { State.DeviceGrants.Remove(grant.DeviceCode); return Error("expired_token", "The device code has expired."); }
            if (grant.Denied || form["urn:mps:oauth:device-code:approved"] == "false")
            {
                State.DeviceGrants.Remove(grant.DeviceCode);
                return Error("access_denied", "The sign-in was not approved.");
            }
            if (grant.ApprovedBy == null) return Error("authorization_pending", "The user has not answered yet.");
            State.DeviceGrants.Remove(grant.DeviceCode);
            return UserTokens(grant.ApprovedBy, issuer, clientId, form["scope"] ?? grant.Scope, "qr");
        }

        /// <summary>The customer's public key, in the form the project's signature validator reads.</summary>
        private class KnownKey : IProtectedReader<MfpCustomerKey>
        {
            private readonly MfpCustomerKey _key;
            public KnownKey(Guid customerId, string publicKeyXml) => _key = new MfpCustomerKey { CustomerId = customerId.ToString(), PrivateRsaKey = publicKeyXml };
            public Task<MfpCustomerKey> Read() => Task.FromResult(_key);
        }

        /// <summary>The request as the signature canonicalizer reads it.</summary>
        private class ListenerMessage : IHttpMessage
        {
            private readonly Req _r;
            public ListenerMessage(Req r) => _r = r;
            public string Method => _r.Method;
            public Uri RequestUri => _r.Raw.Url;
            public IReadOnlyDictionary<string, string> Headers =>
                _r.Raw.Headers.AllKeys.ToDictionary(k => k, k => _r.Raw.Headers[k], StringComparer.OrdinalIgnoreCase);
            public Task<byte[]> ReadContentAsync() => Task.FromResult(_r.Body);
        }
    }
}
