// Stand-in for a Konica Minolta printer: its OpenAPI (device description, the AppReqExt setup and panel messages with the administrator login, content uploads) and, when a person asks, the auth-browser and pull-browser messages it sends to the applications the site registered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;

namespace PrinterStandIn
{
    public sealed class KmPrinter
    {
        private static readonly XNamespace Ns = "http://www.dradevio.com/service/ExtOpenAPI";
        private const string Mac = "00:50:AA:12:34:56";
        private readonly string _password;
        private readonly bool _ssl;
        private readonly string _solutionKey;
        private readonly object _gate = new object();

        private sealed class App
        {
            public int No;
            public string Id;
            public string Name;
            public string Kind;
            public XElement Setting;
            public readonly Dictionary<string, int> Icons = new Dictionary<string, int>();
        }

        // What the site set up on the device.
        private readonly Dictionary<string, string> _adminSessions = new Dictionary<string, string>();
        private readonly List<App> _apps = new List<App>();
        private readonly Dictionary<string, XElement> _settings = new Dictionary<string, XElement>();
        private readonly Dictionary<uint, XElement> _browserCertificates = new Dictionary<uint, XElement>();
        private readonly Dictionary<string, int> _contents = new Dictionary<string, int>();
        private readonly HashSet<string> _engineSessions = new HashSet<string>();
        private string _authSetting = "0";
        private string _panelUser;
        private uint _nextCertificate = 1;
        private int _nextSession;

        public KmPrinter(string password, int port, X509Certificate2 certificate, string solutionKey)
        {
            _password = password;
            _ssl = certificate != null;
            _solutionKey = solutionKey;
            Server = new HttpServer("km", port, certificate, Serve);
        }

        public HttpServer Server { get; }

        private HttpResponse Serve(HttpRequest request)
        {
            if (request.Method == "POST" && request.Path == "/OpenAPI/DeviceDescription")
            {
                Log.Line("km", "DeviceDescription");
                return HttpResponse.Of(200, "text/xml; charset=utf-8", Description().ToString(SaveOptions.DisableFormatting));
            }
            if (request.Method == "PUT" && request.Path.StartsWith("/contents/", StringComparison.Ordinal))
            {
                lock (_gate)
                {
                    _contents[request.Path.Substring("/contents/".Length)] = request.Body.Length;
                }
                Log.Line("km", "content " + request.Path + " (" + request.Body.Length + " bytes)");
                return HttpResponse.Of(201, "text/plain", "");
            }
            if (request.Method != "POST" || request.Path != "/")
            {
                return null;
            }
            var message = Soap.Operation(request);
            var name = message.Name.LocalName;
            if (!name.StartsWith("AppReqExt", StringComparison.Ordinal))
            {
                return null;
            }
            var operation = name.Substring("AppReqExt".Length);
            var answer = new XElement(Ns + ("AppResExt" + operation));
            var version = Soap.Child(message, "FunctionVersion");
            if (version != null)
            {
                answer.Add(Soap.InNamespace(version, Ns));
            }
            string error;
            lock (_gate)
            {
                error = Run(operation, message, answer);
            }
            Log.Line("km", operation + (error == null ? "" : " refused: " + error));
            answer.Add(new XElement(Ns + "Result", new XElement(Ns + "ResultInfo", error == null ? "1" : "2"),
                error == null ? null : new XElement(Ns + "ErrorInfo", new XElement(Ns + "Code", "1"), new XElement(Ns + "Description", error))));
            return Soap.Answer(answer);
        }

        /// <summary>Carries out one message on the device's state; null when done, else the device's refusal.</summary>
        private string Run(string operation, XElement message, XElement answer)
        {
            if (operation == "Login")
            {
                if (Soap.Value(message, "UserPassword") != _password)
                {
                    return "Authentication error: fail login";
                }
                var key = Guid.NewGuid().ToString("N");
                _adminSessions[key] = Soap.Value(message, "UserName");
                answer.Add(new XElement(Ns + "OperatorInfo", new XElement(Ns + "AuthKey", key)));
                return null;
            }
            // Panel messages of the site's applications name a registered application, not an administrator.
            if (operation == "NotifyAuthenticate" || operation == "UserLogout" || operation == "CloseBrowserApplication")
            {
                return Panel(operation, message);
            }
            var authKey = Soap.Value(Soap.Child(message, "OperatorInfo"), "AuthKey");
            if (authKey == null || !_adminSessions.ContainsKey(authKey))
            {
                return "Authentication error: no administrator login";
            }
            switch (operation)
            {
                case "Logout":
                    _adminSessions.Remove(authKey);
                    return null;
                case "GetDeviceInfo":
                    answer.Add(new XElement(Ns + "DeviceInfo",
                        new XElement(Ns + "AuthenticationInformation", new XElement(Ns + "AuthSetting", _authSetting)),
                        new XElement(Ns + "Capability", new XElement(Ns + "MediaInfoList", new XElement(Ns + "ArraySize", 2),
                            Media(1, 1, 2), Media(2, 2, 2))),
                        new XElement(Ns + "DeviceInformation", new XElement(Ns + "DeviceID", Mac))));
                    return null;
                case "GetApplicationList":
                    answer.Add(new XElement(Ns + "ApplicationList", _apps.Select(a => new XElement(Ns + "ApplicationInfo",
                        new XElement(Ns + "FunctionVersion", new XElement(Ns + "ApplicationType", a.Kind),
                            new XElement(Ns + "Major", Soap.Value(Soap.Child(a.Setting, "FunctionVersion"), "Major")),
                            new XElement(Ns + "Minor", Soap.Value(Soap.Child(a.Setting, "FunctionVersion"), "Minor"))),
                        new XElement(Ns + "Name", a.Name), new XElement(Ns + "No", a.No)))));
                    return null;
                case "SetApplication":
                    var setting = Soap.Child(message, "Application")?.Elements().FirstOrDefault();
                    if (setting == null)
                    {
                        return "Parameter error: no application";
                    }
                    var functionVersion = Soap.Child(setting, "FunctionVersion");
                    var major = int.TryParse(Soap.Value(functionVersion, "Major"), out var m) ? m : 0;
                    var minor = int.TryParse(Soap.Value(functionVersion, "Minor"), out var n) ? n : 0;
                    if (major * 10 + minor >= 35 && !SolutionKeyAccepted(Soap.Value(message, "SolutionKey")))
                    {
                        return "Parameter error: invalid solution key";
                    }
                    var app = new App { Id = Soap.Child(setting, "ID")?.Value, Name = Soap.Child(setting, "Name")?.Value, Setting = Soap.Plain(setting), Kind = Kind(setting.Name.LocalName) };
                    _apps.RemoveAll(a => a.Id == app.Id && a.Name == app.Name);
                    app.No = Enumerable.Range(1, 100).First(i => _apps.All(a => a.No != i));
                    _apps.Add(app);
                    answer.Add(new XElement(Ns + "ApplicationRegistration", new XElement(Ns + "ID", app.Id), new XElement(Ns + "No", app.No)),
                        new XElement(Ns + "RemainingContentAreaSize", 1048576));
                    return null;
                case "DeleteApplication":
                    var registration = Soap.Child(message, "ApplicationRegistration");
                    var no = Soap.Value(registration, "No");
                    return _apps.RemoveAll(a => a.No.ToString() == no) > 0 ? null : "Parameter error: no application " + no;
                case "SetApplicationIcon":
                case "DeleteIcon":
                    var target = _apps.FirstOrDefault(a => a.No.ToString() == Soap.Value(Soap.Child(message, "ApplicationRegistration"), "No"));
                    if (target == null)
                    {
                        return "Parameter error: no application";
                    }
                    if (operation == "DeleteIcon") target.Icons.Remove(Soap.Value(message, "IconType") ?? "");
                    else target.Icons[Soap.Value(message, "IconType") ?? ""] = (Soap.Value(message, "Icon") ?? "").Length;
                    return null;
                case "GetBrowserCertificateInfos":
                    answer.Add(new XElement(Ns + "CertificateInfoList", _browserCertificates.Select(c => new XElement(Ns + "CertificateInfo",
                        new XElement(Ns + "CertificateID", c.Key), Soap.InNamespace(c.Value, Ns)))));
                    return null;
                case "SetBrowserCertificate":
                    var raw = Convert.FromBase64String(Soap.Value(message, "Certificate") ?? "");
                    X509Certificate2 certificate;
                    try { certificate = new X509Certificate2(raw, Soap.Value(message, "Password") ?? "", X509KeyStorageFlags.Exportable); }
                    catch (Exception e) { return "Parameter error: certificate unreadable (" + e.Message + ")"; }
                    var id = _nextCertificate++;
                    _browserCertificates[id] = new XElement("SubjectDN", new XElement("CommonName", certificate.GetNameInfo(X509NameType.SimpleName, false)), new XElement("OrganizationalUnit", ""));
                    answer.Add(new XElement(Ns + "CertificateID", id));
                    return null;
                case "DeleteBrowserCertificate":
                    return _browserCertificates.Remove(uint.Parse(Soap.Value(message, "CertificateID") ?? "0")) ? null : "Parameter error: no certificate";
                case "ChangeAuthenticationSetting":
                    _authSetting = Soap.Value(message, "RelayAuthentication") == "true" ? "4" : "0";
                    _settings[operation] = Soap.Plain(message);
                    return null;
                default:
                    if (!operation.StartsWith("Set", StringComparison.Ordinal))
                    {
                        return "Message error: " + operation + " is not supported";
                    }
                    _settings[operation] = Soap.Plain(message);
                    return null;
            }
        }

        // The solution key arrives as the hex of the key file; the device knows the one it was given.
        private bool SolutionKeyAccepted(string key) => !string.IsNullOrEmpty(key) && _solutionKey != null && string.Equals(key.Trim(), _solutionKey, StringComparison.OrdinalIgnoreCase);

        /// <summary>The application type number the device gives an application of the kind the site registered:
        /// the authentication browser (7) or a browser application run as the pull-print browser (22).</summary>
        private static string Kind(string settingType) =>
            settingType.StartsWith("Authentication", StringComparison.Ordinal) ? "7" : "22";

        // Paper kinds by number: index, type (1 plain, 2 recycled), weight class; white, no other attribute.
        private static XElement Media(int index, int type, int weight) =>
            new XElement(Ns + "MediaInfo", new XElement(Ns + "Index", index), new XElement(Ns + "Type", type), new XElement(Ns + "Weight", weight), new XElement(Ns + "Color", 1), new XElement(Ns + "Other", 0));

        private string Panel(string operation, XElement message)
        {
            var registration = Soap.Child(message, "ApplicationRegistration");
            var no = Soap.Value(registration, "No");
            var app = _apps.FirstOrDefault(a => a.No.ToString() == no);
            if (app == null)
            {
                return "Parameter error: no application " + no;
            }
            switch (operation)
            {
                case "NotifyAuthenticate":
                    if (_authSetting != "4")
                    {
                        return "State error: authentication by the application is off";
                    }
                    _panelUser = Soap.Value(Soap.Child(message, "User"), "UserName") ?? Soap.Value(message, "UserID");
                    return null;
                case "UserLogout":
                    if (_panelUser == null)
                    {
                        return "State error: no user logged in";
                    }
                    _panelUser = null;
                    return null;
                default:
                    return _engineSessions.Remove(Soap.Value(message, "SessionID") ?? "") ? null : "Parameter error: no browser session";
            }
        }

        private XElement Description()
        {
            XElement Function(string name, int major, int minor) => new XElement("FunctionInfo", new XElement("FunctionName", name),
                new XElement("FunctionVersion", new XElement("Major", major), new XElement("Minor", minor)), new XElement("Type", "Standard"));
            var functions = new[]
            {
                Function("Setup", 5, 1), Function("Authentication with Browser", 5, 1), Function("PullPrint with Browser", 4, 1),
                Function("BrowserGeneral", 4, 1), Function("Scan to Application with Browser", 4, 1)
            };
            return new XElement("DeviceDescription",
                new XElement("Configuration",
                    new XElement("DeviceConfiguration", new XElement("ProductName", "bizhub C360i")),
                    new XElement("OpenApiConfiguration", new XElement("PortNo", Server.Port), new XElement("Ssl", _ssl ? "true" : "false")),
                    new XElement("SupportVersionList", new XElement("SupportVersion", new XElement("OpenApiVersion",
                        new XElement("ImplementVersion", new XElement("Core", "5.1"), new XElement("DeviceCustomize", "0")),
                        new XElement("ProtocolVersion", new XElement("Major", 5), new XElement("Minor", 1)))))),
                new XElement("External", new XElement("FunctionInfoList", new XElement("ArraySize", functions.Length), functions)));
        }

        public string Ask(string[] words)
        {
            switch (words.FirstOrDefault())
            {
                case "card":
                    return Card(words.Length > 1 ? words[1] : "04A1B2C3");
                case "pull":
                    return PullSession();
                case "state":
                    lock (_gate)
                    {
                        return "apps=" + string.Join(",", _apps.Select(a => a.No + ":" + a.Name)) + " auth=" + _authSetting + " certificates=" + _browserCertificates.Count
                            + " contents=" + _contents.Count + " settings=" + string.Join(",", _settings.Keys) + " user=" + _panelUser + " sessions=" + string.Join(",", _engineSessions);
                    }
                default:
                    return "km: card <card number> | pull | state";
            }
        }

        /// <summary>A card on the panel's reader: the auth-browser application is asked to authenticate it (card data as the MIME attachment).</summary>
        private string Card(string card)
        {
            App app;
            lock (_gate)
            {
                app = _apps.FirstOrDefault(a => a.Kind == "7");
            }
            if (app == null)
            {
                return "km: no authentication application is registered; the card is refused by the panel";
            }
            var body = "<ApplicationRegistration><Node>" + Soap.Child(app.Setting, "MfpNode")?.Value + "</Node></ApplicationRegistration>"
                + "<DeviceInformation><DeviceID>" + Mac + "</DeviceID></DeviceInformation>"
                + "<AuthenticationDevice><Product>Keyboard Emulation Card Reader</Product><CardType>2</CardType></AuthenticationDevice>";
            return "km card " + card + ": " + Send(app, "DevReqExtAuthenticate", body, Encoding.ASCII.GetBytes(card));
        }

        /// <summary>A person opens the pull-print application: the device begins a browser session with it.</summary>
        private string PullSession()
        {
            App app;
            string session;
            lock (_gate)
            {
                app = _apps.FirstOrDefault(a => a.Kind == "22" || a.Name == "Secure Print");
                session = "ENGINE-" + ++_nextSession;
                _engineSessions.Add(session);
            }
            if (app == null)
            {
                return "km: no pull-print application is registered";
            }
            var body = "<SessionID>" + session + "</SessionID><BaseObject><ApplicationRegistration><Node>" + Soap.Child(app.Setting, "MfpNode")?.Value + "</Node></ApplicationRegistration></BaseObject>";
            return "km pull session " + session + ": " + Send(app, "DevReqExtConnect", body, null);
        }

        /// <summary>A device request to the server the application was registered with (its primary server);
        /// over SSL when the application asks for it or the device's own OpenAPI runs over SSL.</summary>
        private string Send(App app, string messageName, string body, byte[] attachment)
        {
            var server = Soap.Child(app.Setting, "PrimaryServer");
            var url = (Soap.Value(server, "Ssl") == "true" || _ssl ? "https" : "http") + "://" + Soap.Value(server, "Address") + ":" + Soap.Value(server, "PortNo") + "/";
            var version = Soap.Child(app.Setting, "FunctionVersion");
            var envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\"><SOAP-ENV:Body>"
                + "<m:" + messageName + " xmlns:m=\"" + Ns.NamespaceName + "\">" + body
                + "<FunctionVersion><ApplicationType>" + app.Kind + "</ApplicationType><Major>" + Soap.Value(version, "Major") + "</Major><Minor>" + Soap.Value(version, "Minor") + "</Minor><Special></Special></FunctionVersion>"
                + "</m:" + messageName + "></SOAP-ENV:Body></SOAP-ENV:Envelope>";
            try
            {
                Tuple<int, string> answer;
                if (attachment == null)
                {
                    answer = Client.Post(url, "text/xml; charset=utf-8", envelope);
                }
                else
                {
                    var mime = new System.IO.MemoryStream();
                    void Write(string text) { var bytes = Encoding.UTF8.GetBytes(text); mime.Write(bytes, 0, bytes.Length); }
                    Write("--card\r\nContent-Type: text/xml; charset=utf-8\r\n\r\n" + envelope + "\r\n--card\r\nContent-Type: application/octet-stream\r\n\r\n");
                    mime.Write(attachment, 0, attachment.Length);
                    Write("\r\n--card--\r\n");
                    answer = Client.Send("POST", url, "multipart/related; type=\"text/xml\"; boundary=\"card\"", mime.ToArray());
                }
                var result = answer.Item2.Contains("<ResultInfo>") ? Between(answer.Item2, "<ResultInfo>", "</ResultInfo>") : Between(answer.Item2, "<Result>", "</Result>");
                var reason = answer.Item2.Contains("<Description>") ? " (" + Between(answer.Item2, "<Description>", "</Description>") + ")" : "";
                return url + " answered " + answer.Item1 + ", result " + result + reason;
            }
            catch (Exception e)
            {
                return url + " unreachable: " + e.Message;
            }
        }

        private static string Between(string text, string start, string end)
        {
            var i = text.IndexOf(start, StringComparison.Ordinal);
            var j = i < 0 ? -1 : text.IndexOf(end, i + start.Length, StringComparison.Ordinal);
            return j < 0 ? "?" : text.Substring(i + start.Length, j - i - start.Length);
        }
    }
}
