// Stand-in for a Lexmark printer's embedded web server: the HTTPS admin pages the Lexmark deployment drives in a browser (sign-in, installed apps with install and uninstall, the bundles list) and the apps' configuration endpoint it posts to, with the installed apps and their settings kept in memory.
//
// Start: mono stubs/LexmarkEWS/bin/Debug/net48/LexmarkEWS.exe --port P --user ADMIN --password SECRET
// It answers at https://127.0.0.1:P/ with a certificate it makes for itself at start (self-signed, CN=127.0.0.1); a
// Lexmark device whose network address is 127.0.0.1:P is this printer. Signing in takes the administrator given here;
// any other user or password is refused. An app is installed from an uploaded package whose lines "id=", "name=" and
// "version=" name it; the apps' configuration (/esf/prtapp/apps/config) is taken once an app is installed. Every
// change is printed.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace LexmarkEWS
{
    public static class Program
    {
        private sealed class Response
        {
            public int Status = 200;
            public string Body = "";
            public readonly List<string> Headers = new List<string>();
        }

        private static readonly Dictionary<string, (string Name, string Version)> Apps = new Dictionary<string, (string, string)>();
        private static readonly HashSet<string> Sessions = new HashSet<string>();
        private static NameValueCollection _settings;
        private static string _user, _password;
        private static System.Security.Cryptography.X509Certificates.X509Certificate2 _certificate;

        public static int Main(string[] args)
        {
            string Arg(string name) { int i = Array.IndexOf(args, name); return i >= 0 && i + 1 < args.Length ? args[i + 1] : null; }
            _user = Arg("--user");
            _password = Arg("--password");
            if (Arg("--port") == null || _user == null || _password == null)
            {
                Console.Error.WriteLine("usage: LexmarkEWS.exe --port P --user ADMIN --password SECRET");
                return 1;
            }
            _certificate = SelfSignedCertificate();
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(Arg("--port")));
            listener.Start();
            Console.WriteLine($"Lexmark EWS stand-in at https://127.0.0.1:{Arg("--port")}/ (administrator {_user})");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                Task.Run(() => Handle(client));
            }
        }

        private static void Handle(TcpClient client)
        {
            using (client)
            using (var ssl = new SslStream(client.GetStream()))
            {
                string method = null, target = null;
                try
                {
                    ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12, false);
                    var head = new StringBuilder();
                    while (!head.ToString().EndsWith("\r\n\r\n"))
                    {
                        var b = ssl.ReadByte();
                        if (b < 0) return;
                        head.Append((char)b);
                    }
                    var lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    method = lines[0].Split(' ')[0];
                    target = lines[0].Split(' ')[1];
                    var headers = lines.Skip(1).Select(l => l.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
                        .GroupBy(p => p[0].Trim().ToLowerInvariant()).ToDictionary(g => g.Key, g => g.Last()[1].Trim());
                    if (headers.TryGetValue("expect", out var expect) && expect.StartsWith("100")) ssl.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                    var body = new byte[headers.TryGetValue("content-length", out var length) ? int.Parse(length) : 0];
                    for (int read = 0; read < body.Length;) read += ssl.Read(body, read, body.Length - read);

                    Response response;
                    lock (Apps) response = Serve(method, target, headers, Encoding.GetEncoding(28591).GetString(body));
                    var bytes = Encoding.UTF8.GetBytes(response.Body);
                    var reason = response.Status == 200 ? "OK" : response.Status == 303 ? "See Other" : "Not Found";
                    var text = $"HTTP/1.1 {response.Status} {reason}\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: {bytes.Length}\r\nConnection: close\r\n" +
                               string.Join("", response.Headers.Select(h => h + "\r\n")) + "\r\n";
                    ssl.Write(Encoding.ASCII.GetBytes(text));
                    if (method != "HEAD") ssl.Write(bytes);
                }
                catch (Exception e) when (e is IOException || e is AuthenticationException || e is ObjectDisposedException)
                {
                    // A client that gives up on a connection (or on the self-signed certificate) is no request.
                }
                catch (Exception e)
                {
                    Console.WriteLine($"{method} {target} failed: {e.Message}");
                }
            }
        }

        private static Response Serve(string method, string target, Dictionary<string, string> headers, string body)
        {
            var path = target.Split('?')[0];
            var query = HttpUtility.ParseQueryString(target.Contains("?") ? target.Substring(target.IndexOf('?') + 1) : "");
            var cookie = headers.TryGetValue("cookie", out var cookies) ? cookies.Split(';').Select(c => c.Trim()).FirstOrDefault(c => c.StartsWith("ewssession=")) : null;
            var signedIn = cookie != null && Sessions.Contains(cookie.Substring("ewssession=".Length));
            var post = method == "POST";
            var response = new Response();

            if (path == "/esf/prtapp/apps/config")
            {
                if (post && Apps.Count > 0)
                {
                    _settings = HttpUtility.ParseQueryString(body);
                    Console.WriteLine("apps' configuration: " + string.Join(", ", _settings.AllKeys.Where(k => k != "attestationToken").Select(k => $"{k} {_settings[k]}")) +
                                      (string.IsNullOrEmpty(_settings["attestationToken"]) ? ", no attestation token" : ", attestation token given"));
                    response.Body = "saved";
                }
                else if (post)
                {
                    response.Status = 404;
                    response.Body = "no app is installed";
                }
                return response;
            }
            if (path == "/login" && post)
            {
                var username = FormField(headers["content-type"], body, "username");
                if (username != _user || FormField(headers["content-type"], body, "password") != _password)
                {
                    Console.WriteLine($"sign-in refused for '{username}'");
                    response.Body = Page(false, "Invalid username or password.");
                    return response;
                }
                var session = Guid.NewGuid().ToString("N");
                Sessions.Add(session);
                Console.WriteLine($"signed in: {_user}");
                response.Headers.Add($"Set-Cookie: ewssession={session}; Path=/; Secure");
                return Redirect(response, "/");
            }
            if (path == "/")
            {
                response.Body = Page(signedIn, "");
                return response;
            }
            if (!signedIn)
            {
                return Redirect(response, "/");
            }
            if (path == "/esf/prtappse/semenu" && query["page"] == "bundles")
            {
                response.Body = "<html><body><h1>Bundles</h1><table>" +
                                string.Join("", Apps.Select(a => $"<tr><td>{WebUtility.HtmlEncode(a.Value.Name)}</td><td>{WebUtility.HtmlEncode(a.Key)}</td><td>{WebUtility.HtmlEncode(a.Value.Version)}</td></tr>")) +
                                "</table></body></html>";
                return response;
            }
            if (path == "/webglue/applications/install" && post)
            {
                var package = FormField(headers["content-type"], body, "install_app");
                var fields = (package ?? "").Split('\n').Select(l => l.Trim().Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
                if (!fields.ContainsKey("id") || !fields.ContainsKey("name"))
                {
                    response.Body = Page(true, "The file is not an app package.");
                    return response;
                }
                Apps[fields["id"]] = (fields["name"], fields.TryGetValue("version", out var version) ? version : "");
                Console.WriteLine($"installed {fields["name"]} ({fields["id"]})");
                response.Body = Page(true, $"{fields["name"]} was installed.");
                return response;
            }
            if (path == "/webglue/content" && post)
            {
                var app = FormField(headers["content-type"], body, "app");
                var removed = app != null && Apps.Remove(app);
                if (removed) Console.WriteLine($"uninstalled {app}");
                response.Body = Page(true, removed ? $"{app} was uninstalled." : $"{app} is not installed.");
                return response;
            }
            response.Status = 404;
            response.Body = "<html><body>Not found</body></html>";
            return response;
        }

        private static Response Redirect(Response response, string location)
        {
            response.Status = 303;
            response.Headers.Add("Location: " + location);
            return response;
        }

        /// <summary>
        /// The admin page: the sign-in dropdown, and for a signed-in administrator the installed apps. Its forms go to the
        /// printer with a synchronous request and show the answer in place, so the click that sends one returns once the
        /// printer has answered.
        /// </summary>
        private static string Page(bool signedIn, string message)
        {
            var page = new StringBuilder("<html><head><title>Embedded Web Server</title><script>function send(form, action) { var request = new XMLHttpRequest(); " +
                                         "request.open('POST', action, false); request.send(new FormData(form)); document.open(); document.write(request.responseText); document.close(); " +
                                         "return false; }</script></head><body>");
            page.Append($"<div id=\"dropdownArea\"><div>Lexmark</div><div>{(signedIn ? "Signed in as " + WebUtility.HtmlEncode(_user) : "")}</div></div>");
            if (!signedIn)
            {
                // The sign-in methods list offers the one local method, under the text the deployment selects it by.
                page.Append("<div id=\"loginclickarea\"><span>Sign In</span></div><form onsubmit=\"return send(this, '/login');\">" +
                            "<div id=\"LoginMethod\"><div><div>Sign-in method</div><div><select name=\"method\"><option>option</option></select></div></div></div>" +
                            "<div id=\"LoginUsername\"><div><div>Username</div><div><input name=\"username\"></div></div></div>" +
                            "<div id=\"LoginPassword\"><div><div>Password</div><div><input type=\"password\" name=\"password\"></div></div></div>" +
                            "<div id=\"LoginSubmit\"><div><button type=\"submit\">Sign In</button></div></div>" +
                            $"<div id=\"LoginErrorMessage\"><div><div>{WebUtility.HtmlEncode(message)}</div></div></div></form>");
            }
            else
            {
                page.Append($"<div id=\"InstalledApps\"><h2>Installed Apps</h2></div><p>{WebUtility.HtmlEncode(message)}</p>" +
                            "<div id=\"InstallNewApp\"><button type=\"button\" onclick=\"document.getElementById('installForm').style.display = 'block';\">Install an App</button></div>" +
                            "<form id=\"installForm\" style=\"display: none\" onsubmit=\"return send(this, '/webglue/applications/install');\">" +
                            "<input type=\"file\" id=\"install_app\" name=\"install_app\"><button id=\"start_install_app\" type=\"submit\">Install</button></form>");
                foreach (var app in Apps)
                {
                    page.Append($"<details id=\"{WebUtility.HtmlEncode(app.Key)}\"><summary>{WebUtility.HtmlEncode(app.Value.Name)} {WebUtility.HtmlEncode(app.Value.Version)}</summary>" +
                                $"<form onsubmit=\"return send(this, '/webglue/content');\"><input type=\"hidden\" name=\"app\" value=\"{WebUtility.HtmlEncode(app.Key)}\">" +
                                "<div data-action=\"UNINSTALL\"><button type=\"submit\">Uninstall</button></div></form></details>");
                }
            }
            return page.Append("</body></html>").ToString();
        }

        /// <summary>The text of a multipart form's field (an uploaded file's content for a file field), or null.</summary>
        private static string FormField(string contentType, string body, string field)
        {
            var boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"');
            foreach (var part in body.Split(new[] { boundary }, StringSplitOptions.None))
            {
                var split = part.IndexOf("\r\n\r\n");
                if (split > 0 && part.Substring(0, split).Contains($"name=\"{field}\""))
                {
                    return Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(part.Substring(split + 4).TrimEnd('\r', '\n')));
                }
            }
            return null;
        }

        /// <summary>A key pair and a self-signed certificate for 127.0.0.1, made for this run.</summary>
        private static System.Security.Cryptography.X509Certificates.X509Certificate2 SelfSignedCertificate()
        {
            var random = new SecureRandom();
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(random, 2048));
            var keys = generator.GenerateKeyPair();
            var name = new X509Name("CN=127.0.0.1");
            var builder = new X509V3CertificateGenerator();
            builder.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            builder.SetIssuerDN(name);
            builder.SetSubjectDN(name);
            builder.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            builder.SetNotAfter(DateTime.UtcNow.AddYears(1));
            builder.SetPublicKey(keys.Public);
            var certificate = builder.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("ews", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(certificate) });
            using (var pfx = new MemoryStream())
            {
                store.Save(pfx, "ews".ToCharArray(), random);
                return new System.Security.Cryptography.X509Certificates.X509Certificate2(pfx.ToArray(), "ews", X509KeyStorageFlags.Exportable);
            }
        }
    }
}
