// Stand-in for a Canon printer's embedded web server: the remote UI pages (sign-in, portal, restart) and the service management pages (MEAP applications, login services, licences, installs) the Canon deployment drives in a browser, with the installed applications kept in memory.
//
// Start: mono stubs/CanonEWS/bin/Debug/net48/CanonEWS.exe --port P --user ADMIN --password SECRET
// It answers at http://127.0.0.1:P/ (and localhost); a Canon device whose network address is 127.0.0.1:P is this printer.
// Signing in takes the administrator given here; any other user or password is refused. It starts with the built-in
// login service "User Authentication" in use. An application is installed from an uploaded package (its name is the
// package file name without ".jar") with a licence file of the same name (".lic"); a login service becomes the one in
// use. Uninstalling needs the application's licence disabled (it must be stopped, or not be the login service in use)
// and deleted first. Restarting signs everybody out. Every change is printed.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace CanonEWS
{
    public static class Program
    {
        private const string BuiltInLoginService = "User Authentication";

        private sealed class App
        {
            public string Name;
            public bool Login;
            public bool Started;
            public string Licence = "valid";
        }

        private static readonly List<App> Apps = new List<App> { new App { Name = BuiltInLoginService, Login = true, Started = true, Licence = "none" } };
        private static readonly HashSet<string> Sessions = new HashSet<string>();
        private static readonly Dictionary<string, App> Pending = new Dictionary<string, App>();
        private static readonly NameValueCollection Settings = new NameValueCollection();
        private static string _user, _password;

        public static int Main(string[] args)
        {
            string Arg(string name) { int i = Array.IndexOf(args, name); return i >= 0 && i + 1 < args.Length ? args[i + 1] : null; }
            _user = Arg("--user");
            _password = Arg("--password");
            if (Arg("--port") == null || _user == null || _password == null)
            {
                Console.Error.WriteLine("usage: CanonEWS.exe --port P --user ADMIN --password SECRET");
                return 1;
            }
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{Arg("--port")}/");
            listener.Prefixes.Add($"http://localhost:{Arg("--port")}/");
            listener.Start();
            Console.WriteLine($"Canon EWS stand-in at http://127.0.0.1:{Arg("--port")}/ (administrator {_user})");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    lock (Apps) Serve(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.PathAndQuery} failed: {e.Message}");
                    Send(context, 500, "<p>" + WebUtility.HtmlEncode(e.Message) + "</p>");
                }
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            var post = request.HttpMethod == "POST";
            var query = request.QueryString;
            var session = request.Cookies["sessionid"]?.Value;
            NameValueCollection form = new NameValueCollection();
            Dictionary<string, (string FileName, int Length)> files = new Dictionary<string, (string, int)>();
            if (post) ReadForm(request, form, files);

            if (path == "/login" && post)
            {
                if (form["userID"] != _user || form["password"] != _password)
                {
                    Console.WriteLine($"sign-in refused for '{form["userID"]}'");
                    Send(context, 200, LoginPage("The user name or password is not correct."));
                    return;
                }
                session = Guid.NewGuid().ToString("N");
                Sessions.Add(session);
                Console.WriteLine($"signed in: {_user}");
                context.Response.AppendCookie(new Cookie("sessionid", session, "/"));
                Redirect(context, "/");
                return;
            }
            if (session == null || !Sessions.Contains(session))
            {
                if (path == "/") Send(context, 200, LoginPage(""));
                else Redirect(context, "/");
                return;
            }

            App app = Apps.FirstOrDefault(a => a.Name == (form["name"] ?? query["name"]));
            switch (path)
            {
                case "/":
                    Send(context, 200, Page("Portal", "<p>Choose a function above.</p>"));
                    return;
                case "/settings":
                    Send(context, 200, Page("Settings/Registration", "<form action=\"/settings/restart\"><div id=\"rebootModule\"><input type=\"submit\" value=\"Restart Device\"></div></form>"));
                    return;
                case "/settings/restart":
                    Send(context, 200, Page("Restart Device", "<div id=\"contents\"><div>Restart Device</div><div>All users are signed out.</div><div>Changes to login services take effect.</div>" +
                        "<div><fieldset><input type=\"button\" value=\"Execute\" onclick=\"if (confirm('Restart the device?')) go('GET', '/settings/restart/execute', null);\"></fieldset></div></div>"));
                    return;
                case "/settings/restart/execute":
                    Sessions.Clear();
                    Pending.Clear();
                    Console.WriteLine("restarted: everybody signed out");
                    Send(context, 200, "<html><head>" + Script + "</head><body><p>The device restarted.</p><a href=\"/\">Sign in</a></body></html>");
                    return;
                case "/sms/meapAppMng":
                    Send(context, 200, Page("MEAP Application Management", AppTable(false, null)));
                    return;
                case "/sms/exSysAppMng":
                    Send(context, 200, Page("Login Services", AppTable(true, null)));
                    return;
                case "/sms/meapAppInstall":
                    Send(context, 200, Page("Install MEAP Application", InstallForm(false)));
                    return;
                case "/sms/install" when post:
                    var login = query["login"] == "1";
                    files.TryGetValue("file", out var package);
                    files.TryGetValue("license", out var licence);
                    var name = package.FileName == null ? null : Path.GetFileNameWithoutExtension(package.FileName);
                    string refusal = package.Length == 0 || !package.FileName.EndsWith(".jar") ? "Choose an application package (.jar)."
                        : licence.FileName != name + ".lic" ? $"The licence file is not for {name}."
                        : Apps.Any(a => a.Name == name) ? $"{name} is already installed." : null;
                    if (refusal != null)
                    {
                        Send(context, 200, Page(login ? "Login Services" : "Install MEAP Application", login ? AppTable(true, refusal) : Message(refusal) + InstallForm(false)));
                        return;
                    }
                    Pending[session] = new App { Name = name, Login = login };
                    Send(context, 200, Page("Confirm Installation", $"<p>Install {WebUtility.HtmlEncode(name)} ({package.Length} bytes)?</p><form method=\"post\" action=\"/sms/install/confirm\"><input type=\"submit\" id=\"smsui_id_confirm_btn_0\" value=\"Yes\"></form>"));
                    return;
                case "/sms/install/confirm" when post:
                    if (!Pending.TryGetValue(session, out var installing))
                    {
                        Redirect(context, "/sms/meapAppMng");
                        return;
                    }
                    Pending.Remove(session);
                    if (installing.Login) Apps.ForEach(a => { if (a.Login) a.Started = false; });
                    installing.Started = true;
                    Apps.Add(installing);
                    Console.WriteLine($"installed {(installing.Login ? "login service" : "MEAP application")} {installing.Name}");
                    Redirect(context, installing.Login ? "/sms/exSysAppMng" : "/sms/meapAppMng");
                    return;
                case "/sms/stop" when post && app != null:
                    app.Started = false;
                    Console.WriteLine($"stopped {app.Name}");
                    Redirect(context, "/sms/meapAppMng");
                    return;
                case "/sms/switch" when post && app != null && app.Login:
                    Apps.ForEach(a => { if (a.Login) a.Started = a == app; });
                    Console.WriteLine($"login service in use: {app.Name}");
                    Redirect(context, "/sms/exSysAppMng");
                    return;
                case "/sms/app" when app != null:
                    Send(context, 200, Page("Application/License Information", $"<p>{WebUtility.HtmlEncode(app.Name)}: {Status(app)}, licence {app.Licence}</p>" +
                        Button("get", "/sms/licence", app, "smsui_id_appLicInfo_button_licenseMng", "License Management")));
                    return;
                case "/sms/licence" when app != null && !post:
                    Send(context, 200, Page("License Management", LicencePage(app, null)));
                    return;
                case "/sms/licence/confirm" when app != null:
                    var action = query["action"];
                    var cannot = action == "disable" && app.Started ? $"Stop {app.Name} before disabling its licence."
                        : action == "disable" && app.Licence != "valid" ? "The licence is not valid."
                        : action == "delete" && app.Licence != "disabled" ? "Disable the licence before deleting it." : null;
                    Send(context, 200, Page("License Management", cannot != null ? LicencePage(app, cannot)
                        : $"<p>{action} the licence of {WebUtility.HtmlEncode(app.Name)}?</p>" + Button("post", "/sms/licence?action=" + action, app, "smsui_id_warning_btn_yes", "Yes")));
                    return;
                case "/sms/licence" when app != null && post:
                    app.Licence = query["action"] == "delete" ? "deleted" : "disabled";
                    Console.WriteLine($"licence of {app.Name}: {app.Licence}");
                    Redirect(context, "/sms/licence?name=" + HttpUtility.UrlEncode(app.Name));
                    return;
                case "/sms/uninstall" when app != null:
                    var blocked = app.Licence != "deleted" ? $"Delete the licence of {app.Name} before uninstalling it."
                        : app.Login && app.Started ? $"{app.Name} is the login service in use: switch to another one first." : null;
                    if (blocked != null)
                        Send(context, 200, Page(app.Login ? "Login Services" : "MEAP Application Management", AppTable(app.Login, blocked)));
                    else if (!post)
                        Send(context, 200, Page("Uninstall", $"<p>Uninstall {WebUtility.HtmlEncode(app.Name)}?</p>" + Button("post", "/sms/uninstall", app, "smsui_id_warning_btn_yes", "Yes")));
                    else
                    {
                        Apps.Remove(app);
                        Console.WriteLine($"uninstalled {app.Name}");
                        Redirect(context, app.Login ? "/sms/exSysAppMng" : "/sms/meapAppMng");
                    }
                    return;
                case "/config" when Apps.Any(a => a.Name != BuiltInLoginService):
                    if (post)
                    {
                        foreach (var key in new[] { "baseUrl", "deviceId", "workflow" }) Settings[key] = form[key];
                        Console.WriteLine($"application settings: baseUrl {Settings["baseUrl"]}, deviceId {Settings["deviceId"]}, workflow {Settings["workflow"]}");
                    }
                    Send(context, 200, Page("Application Settings", (post ? Message("Saved.") : "") +
                        "<form method=\"post\" action=\"/config\">" + string.Join("", new[] { "baseUrl", "deviceId", "workflow" }.Select(k => $"<p>{k} ({WebUtility.HtmlEncode(Settings[k] ?? "not set")}): <input id=\"{k}\" name=\"{k}\"></p>")) +
                        "<button id=\"conf-button-submit\" type=\"submit\">Save</button></form>"));
                    return;
                default:
                    Send(context, 404, Page("Not Found", "<p>No such page.</p>"));
                    return;
            }
        }

        private static string Status(App app) => app.Started ? "Started" : "Stopped";

        private static string Message(string text) => string.IsNullOrEmpty(text) ? "" : $"<p class=\"message\">{WebUtility.HtmlEncode(text)}</p>";

        private static string Button(string method, string action, App app, string id, string label) =>
            $"<form method=\"{method}\" action=\"{action}\"><input type=\"hidden\" name=\"name\" value=\"{WebUtility.HtmlEncode(app.Name)}\"><input type=\"submit\" id=\"{id}\" value=\"{label}\"></form>";

        private static string AppTable(bool login, string message)
        {
            var table = login ? "smsui_id_loginAppMng_loginAppTable" : "smsui_id_meapAppMng_appTable";
            var rows = Apps.Where(a => a.Login == login).OrderBy(a => a.Name, StringComparer.Ordinal).Select((a, index) =>
            {
                var i = index + 1;
                var status = login ? $"<span id=\"{table}_text_status_{i}\">{Status(a)}</span>" : Status(a);
                var actions = login ? Button("post", "/sms/switch", a, $"{table}_btn_change_{i}", "Switch to")
                    : Button("post", "/sms/stop", a, $"{table}_btn_stop_{i}", "Stop");
                return $"<tr id=\"{table}_tr_{i}\"><td><a id=\"{table}_link_appName_{i}\" href=\"/sms/app?name={HttpUtility.UrlEncode(a.Name)}\">{WebUtility.HtmlEncode(a.Name)}</a></td>" +
                       $"<td>{status}</td><td>licence {a.Licence}</td><td>{actions}</td><td>{Button("get", "/sms/uninstall", a, $"{table}_btn_uninstall_{i}", "Uninstall")}</td></tr>";
            });
            return Message(message) + "<table>" + string.Join("", rows) + "</table>" + (login ? InstallForm(true) : "");
        }

        private static string InstallForm(bool login) =>
            $"<form method=\"post\" action=\"/sms/install?login={(login ? 1 : 0)}\" enctype=\"multipart/form-data\"><p>Application file: <input type=\"file\" id=\"file\" name=\"file\"></p>" +
            $"<p>License file: <input type=\"file\" id=\"license\" name=\"license\"></p><input type=\"submit\" id=\"{(login ? "smsui_id_loginAppMng_btn_install" : "smsui_id_appInstall_btn_install")}\" value=\"Install\"></form>";

        private static string LicencePage(App app, string message) =>
            Message(message) + $"<p>{WebUtility.HtmlEncode(app.Name)}: licence {app.Licence}</p>" +
            $"<form action=\"/sms/licence/confirm\"><input type=\"hidden\" name=\"name\" value=\"{WebUtility.HtmlEncode(app.Name)}\"><input type=\"hidden\" name=\"action\" value=\"disable\"><input type=\"submit\" id=\"smsui_id_appLicMng_btn_disableLic\" value=\"Disable\"></form>" +
            $"<form action=\"/sms/licence/confirm\"><input type=\"hidden\" name=\"name\" value=\"{WebUtility.HtmlEncode(app.Name)}\"><input type=\"hidden\" name=\"action\" value=\"delete\"><input type=\"submit\" id=\"smsui_id_appLicMng_btn_deleteLic\" value=\"Delete\"></form>";

        /// <summary>
        /// Every link and form of these pages loads its page with a synchronous request and shows it in place, so the
        /// click that follows one returns once the printer has answered and the next page is shown.
        /// </summary>
        private const string Script = "<script>function go(method, url, body) { var request = new XMLHttpRequest(); request.open(method, url, false); request.send(body); " +
            "document.open(); document.write(request.responseText); document.close(); } " +
            "document.onclick = function (e) { var link = e.target.closest('a[href]'); if (link) { go('GET', link.href, null); return false; } }; " +
            "document.onsubmit = function (e) { var form = e.target, action = form.getAttribute('action'); " +
            "if (form.getAttribute('method') == 'post') go('POST', action, new FormData(form)); else go('GET', action.split('?')[0] + '?' + new URLSearchParams(new FormData(form)), null); return false; };</script>";

        private static string LoginPage(string message) =>
            "<html><head><title>Remote UI: Login</title>" + Script + "</head><body>" + Message(message) +
            "<form method=\"post\" action=\"/login\"><p>User name: <input name=\"userID\"></p><p>Password: <input type=\"password\" name=\"password\"></p><input type=\"submit\" value=\"Log In\"></form></body></html>";

        private static string Page(string title, string content) =>
            $"<html><head><title>Remote UI: {title}</title>{Script}</head><body>" +
            $"<div><a id=\"smsui_id_common_header_link_portal\" href=\"/\">Portal</a> signed in as {WebUtility.HtmlEncode(_user)}</div>" +
            "<ul><li><a class=\"App1_4\" href=\"/settings\">Settings/Registration</a></li><li><a class=\"App2_1\" href=\"/sms/meapAppMng\">Application Management</a></li>" +
            "<li><a class=\"App2_2\" href=\"/sms/meapAppMng\">Service Management Service</a></li></ul>" +
            "<div><a id=\"smsui_id_common_menubar_link_meapAppMng\" href=\"/sms/meapAppMng\">MEAP Application Management</a> " +
            "<a id=\"smsui_id_common_menubar_link_meapAppInstall\" href=\"/sms/meapAppInstall\">Install MEAP Application</a> " +
            "<a id=\"smsui_id_common_menubar_link_exSysAppMng\" href=\"/sms/exSysAppMng\">Login Services</a></div>" +
            $"<h1>{title}</h1>{content}</body></html>";

        private static void Redirect(HttpListenerContext context, string location)
        {
            context.Response.StatusCode = 303;
            context.Response.RedirectLocation = location;
            context.Response.Close();
        }

        private static void Send(HttpListenerContext context, int status, string html)
        {
            var bytes = Encoding.UTF8.GetBytes(html);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>Reads a url-encoded or multipart form; uploaded files are kept by field name with their file name and size.</summary>
        private static void ReadForm(HttpListenerRequest request, NameValueCollection form, Dictionary<string, (string, int)> files)
        {
            var latin1 = Encoding.GetEncoding(28591);
            string body;
            using (var reader = new StreamReader(request.InputStream, latin1)) body = reader.ReadToEnd();
            var type = request.ContentType ?? "";
            if (!type.StartsWith("multipart/form-data"))
            {
                form.Add(HttpUtility.ParseQueryString(body));
                return;
            }
            var boundary = "--" + type.Substring(type.IndexOf("boundary=") + 9).Trim('"');
            foreach (var part in body.Split(new[] { boundary }, StringSplitOptions.None))
            {
                var split = part.IndexOf("\r\n\r\n");
                if (split < 0) continue;
                var headers = part.Substring(0, split);
                var content = part.Substring(split + 4).TrimEnd('\r', '\n');
                string Attribute(string name) { var at = headers.IndexOf(name + "=\""); return at < 0 ? null : headers.Substring(at + name.Length + 2, headers.IndexOf('"', at + name.Length + 2) - at - name.Length - 2); }
                var field = Attribute("name");
                var fileName = Attribute("filename");
                if (fileName != null) files[field] = (Encoding.UTF8.GetString(latin1.GetBytes(fileName)), content.Length);
                else if (field != null) form[field] = Encoding.UTF8.GetString(latin1.GetBytes(content));
            }
        }
    }
}
