// Stand-in for a Konica Minolta printer: its OpenAPI (device description, the AppReqExt setup and panel messages with the administrator login, content uploads) and, when a person asks, the auth-browser and pull-browser messages (card, browser session, the signed-in user's counters and copy charges) it sends to the applications the site registered or it already holds.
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
        // The signed-in user's ID and the parameters the authenticating application gave with it: the device returns both with the user's counters.
        private string _panelUserId;
        private string[] _panelParameters = new string[0];
        private int _copiesBlack, _copiesColor, _originals, _jobs;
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
                    var user = Soap.Child(message, "User");
                    _panelUserId = Soap.Value(user, "ID");
                    _panelUser = Soap.Value(user, "Name") ?? _panelUserId;
                    _panelParameters = Soap.Child(message, "AnyParameterList")?.Elements().Where(e => e.Name.LocalName == "AnyParameter").Select(e => e.Value).ToArray() ?? new string[0];
                    // Once the user is in, the device asks the application for the user's counter ticket (after answering this message).
                    var ticket = "<ApplicationRegistration><Node>" + Soap.Child(app.Setting, "MfpNode")?.Value + "</Node></ApplicationRegistration>"
                        + "<DeviceInformation><DeviceID>" + Mac + "</DeviceID></DeviceInformation><User><ID>" + _panelUserId + "</ID></User>";
                    System.Threading.Tasks.Task.Delay(200).ContinueWith(_ => Log.Line("km", "counter ticket of user " + _panelUserId + ": " + Send(app, "DevReqExtGetCounterTicket", ticket, null)));
                    return null;
                case "UserLogout":
                    if (_panelUser == null)
                    {
                        return "State error: no user logged in";
                    }
                    _panelUser = _panelUserId = null;
                    _panelParameters = new string[0];
                    return null;
                default:
                    return _engineSessions.Remove(Soap.Value(message, "SessionID") ?? "") ? null : "Parameter error: no browser session";
            }
        }

        private static readonly int[] AuthVersion = { 5, 1 }, PullVersion = { 4, 1 };

        private XElement Description()
        {
            XElement Function(string name, int major, int minor) => new XElement("FunctionInfo", new XElement("FunctionName", name),
                new XElement("FunctionVersion", new XElement("Major", major), new XElement("Minor", minor)), new XElement("Type", "Standard"));
            var functions = new[]
            {
                Function("Setup", 5, 1), Function("Authentication with Browser", AuthVersion[0], AuthVersion[1]), Function("PullPrint with Browser", PullVersion[0], PullVersion[1]),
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
                case "app":
                    return words.Length >= 5 ? HoldApplication(string.Join(" ", words.Skip(1).Take(words.Length - 4)), words[words.Length - 3], words[words.Length - 2], words[words.Length - 1])
                        : "km app <name> auth|pull <node> <server host:port>";
                case "counter":
                    return Counter(null);
                case "copy":
                    return Counter(new[] { words.Length > 1 ? int.Parse(words[1]) : 1, words.Length > 2 ? int.Parse(words[2]) : 0 });
                case "state":
                    lock (_gate)
                    {
                        return "apps=" + string.Join(",", _apps.Select(a => a.No + ":" + a.Name)) + " auth=" + _authSetting + " certificates=" + _browserCertificates.Count
                            + " contents=" + _contents.Count + " settings=" + string.Join(",", _settings.Keys) + " user=" + _panelUser + " sessions=" + string.Join(",", _engineSessions);
                    }
                default:
                    return "km: card <card number> | pull | app <name> auth|pull <node> <server host:port> | counter | copy <black sheets> [<colour sheets>] | state";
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

        /// <summary>An application the device already holds (installed earlier with the vendor's solution key, which the site here
        /// has none of): the authentication browser or the pull-print browser, at the device's own function versions, sending to the server given.</summary>
        private string HoldApplication(string name, string kind, string node, string server)
        {
            var version = kind == "auth" ? AuthVersion : PullVersion;
            var address = server.Split(':');
            var setting = new XElement(kind == "auth" ? "AuthenticationBrowserSetting" : "BrowserSetting", new XElement("ID", name), new XElement("Name", name), new XElement("MfpNode", node),
                new XElement("FunctionVersion", new XElement("Major", version[0]), new XElement("Minor", version[1])),
                new XElement("PrimaryServer", new XElement("Address", address[0]), new XElement("PortNo", address[1]), new XElement("Ssl", _ssl ? "true" : "false")));
            lock (_gate)
            {
                var app = new App { Id = name, Name = name, Setting = setting, Kind = Kind(setting.Name.LocalName) };
                _apps.RemoveAll(a => a.Name == name);
                app.No = Enumerable.Range(1, 100).First(i => _apps.All(a => a.No != i));
                _apps.Add(app);
                if (kind == "auth") _authSetting = "4";
                return "km app " + app.No + ": " + name + " (type " + app.Kind + " " + version[0] + "." + version[1] + ") for node " + node + " at " + server;
            }
        }

        /// <summary>The signed-in user's counters to the authentication application; with a copy job (black and colour sheets
        /// on A4, one side) its charges first, one document charge per colour kind.</summary>
        private string Counter(int[] copy)
        {
            App app;
            string body;
            lock (_gate)
            {
                app = _apps.FirstOrDefault(a => a.Kind == "7");
                if (app == null)
                {
                    return "km: no authentication application is registered";
                }
                string account = "", job = "";
                if (copy != null)
                {
                    _copiesBlack += copy[0];
                    _copiesColor += copy[1];
                    _originals += copy[0] + copy[1];
                    string Document(int sheets, int colorType) => sheets == 0 ? "" : "<DocumentCharge><Code>260</Code><ColorType>" + colorType + "</ColorType><PrintSide>1</PrintSide><DocumentCount>" + sheets + "</DocumentCount><Charge>0</Charge></DocumentCharge>";
                    account = "<Account><Copy><DocumentChargeList>" + Document(copy[0], 2) + Document(copy[1], 1) + "</DocumentChargeList></Copy></Account>";
                    job = "<NotifyJobInfo><JobID>" + ++_jobs + "</JobID><Type>1</Type></NotifyJobInfo>";
                }
                var copies = _copiesBlack + _copiesColor;
                body = "<ApplicationRegistration><Node>" + Soap.Child(app.Setting, "MfpNode")?.Value + "</Node></ApplicationRegistration>"
                    + "<DeviceInformation><DeviceID>" + Mac + "</DeviceID></DeviceInformation>"
                    + "<User><ID>" + _panelUserId + "</ID><Name>" + _panelUser + "</Name></User>"
                    + (_panelParameters.Length == 0 ? "" : "<AnyParameterList>" + string.Concat(_panelParameters.Select(p => "<AnyParameter>" + p + "</AnyParameter>")) + "<ArraySize>" + _panelParameters.Length + "</ArraySize></AnyParameterList>")
                    + "<Counter>" + string.Concat(CounterNames.Split(' ').Select(n => "<" + n + ">" + CounterValue(n, copies) + "</" + n + ">")) + "</Counter>"
                    + account + job;
            }
            return "km " + (copy == null ? "counter" : "copy job " + _jobs) + " of user " + _panelUserId + ": " + Send(app, "DevReqExtNotifyCounter", body, null);
        }

        // The device's counters, all of them in each notification: copies (A4, one side) as counted, no prints, scans or faxes yet.
        private const string CounterNames = "ColorTotal Copy2Color Copy2ColorLarge CopyBlack CopyBlackLarge CopyFullColor CopyFullColorLarge CopyNumberOfPrints CopyNumberOfPrintsBlack "
            + "CopyNumberOfPrintsFullColor CopyNumberOfPrintsSingle2Color CopySingleColor CopySingleColorLarge CopyTotal CopyTotalLarge DuplexTotal FaxRx FaxTx MonochromeTotal Nin1Prints "
            + "Nin1Prints2in1 Nin1Prints4in1 Nin1PrintsOther NumberOfOriginals NumberOfPrints NumberOfPrintsA3Size NumberOfPrintsA4Size NumberOfPrintsB4Size NumberOfPrintsB5Size "
            + "NumberOfPrintsBlack NumberOfPrintsFullColor NumberOfPrintsLedgerSize NumberOfPrintsLegalSize NumberOfPrintsLetterSize NumberOfPrintsLongSize NumberOfPrintsOtherSize "
            + "NumberOfPrintssingle2Color NumberOfPrintsStatementSize Print2Color Print2ColorLarge PrintBlack PrintBlackLarge PrintFullColor PrintFullColorLarge PrintNumberOfPrints "
            + "PrintNumberOfPrintsBlack PrintNumberOfPrintsFullColor PrintNumberOfPrintsSingle2Color PrintTotal PrintTotalLarge ScanFaxNumberOfPrints ScanFaxNumberOfPrintsBlack "
            + "ScanFaxNumberOfPrintsColor ScanFaxPrint ScanFaxPrintBlack ScanFaxPrintBlackLarge ScanFaxPrintFullColor ScanFaxPrintFullColorLarge ScanFaxPrintLarge ScanFaxScans "
            + "ScanFaxScansLarge SheetsOfPrints Total";

        private int CounterValue(string name, int copies)
        {
            switch (name)
            {
                case "CopyTotal": case "CopyNumberOfPrints": case "NumberOfPrints": case "NumberOfPrintsA4Size": case "SheetsOfPrints": case "Total": return copies;
                case "CopyBlack": case "CopyNumberOfPrintsBlack": case "NumberOfPrintsBlack": case "MonochromeTotal": return _copiesBlack;
                case "CopyFullColor": case "CopyNumberOfPrintsFullColor": case "NumberOfPrintsFullColor": case "ColorTotal": return _copiesColor;
                case "NumberOfOriginals": return _originals;
                default: return 0;
            }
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
