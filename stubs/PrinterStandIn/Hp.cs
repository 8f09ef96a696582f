// Stand-in for an HP printer: its OXPd discovery tree and web services (admin Basic auth), the callback-operation service, and, when a person asks, the card swipes, panel sign-ins (authentication and authorization agents) and finished jobs it reports to what the site registered.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace PrinterStandIn
{
    public sealed class HpPrinter
    {
        private const string OxpdPath = "/hp/device/webservices/OXPd/";
        private const string CallbackPath = "/hp/device/webservices/OXPd/CallbackOperationService";
        private static readonly string[] Services = { "UIConfiguration", "Authentication", "Authorization", "Statistics", "Quota", "DeviceInfo", "Certificates", "Accessories" };
        // The permissions a colour MFP that copies, scans, faxes and prints defines (id, name): the device answers these, and
        // a signed-in user's permissions are those the authorization agent grants of them.
        private static readonly string[][] Permissions =
        {
            new[] { "56ce9217-377d-4d5c-a950-a2ad37c07882", "Administration.DeviceConfiguration" }, new[] { "3c40cf32-1d3d-4051-9ba2-0a7b839b0288", "Administration.Authentication" },
            new[] { "4068badd-7fa0-4c8f-b875-bf7e04dec26e", "Administration.Support" }, new[] { "ef4dbcd9-34d5-46e2-af53-1bacda9e2a34", "Administration.Digital_Sends" },
            new[] { "3dfe6950-5cf9-41c2-a3b2-6154868ab45d", "Administration.Copy_and_Print" }, new[] { "fdc59fb8-3a54-426d-9f5a-2d9087233bb0", "Administration.Security" },
            new[] { "4692a241-8998-4aa8-9d31-1f8ccb43ea14", "CopyCenter" }, new[] { "3c06acc4-f0e9-4248-8933-4aa500cee7b8", "FaxCenter" },
            new[] { "dceabb35-81d0-4c5f-a2f8-4c9c318b043b", "ScanCenter" }, new[] { "a639160a-7b18-4c02-b4a4-00b9026f00d6", "JobStatus" },
            new[] { "cedab422-33b3-4638-b6a1-604e54525215", "Copy_button_and_panel" }, new[] { "8a31ba78-dd0d-11d9-83a3-00306e2bb999", "Copy_flow_-_access_button_and_panel" },
            new[] { "68bccf58-bfd7-422e-9788-29a36dc061cd", "Color_printing" }, new[] { "2565f335-e4ad-4cde-966d-30d9f3f1999f", "Digital_Sends" },
            new[] { "b8460c9e-43c8-4290-a0f8-8ce450867f09", "Email_destination" }, new[] { "09866970-7133-404f-bb20-440b9148e8e2", "Scan_to_USB_Drive" },
            new[] { "d6c8dbb4-0cea-4147-b8a7-0cffd9c3ca90", "Scan_To_Job_Storage" }, new[] { "65acca51-619d-4e29-b1d0-6414e52f908b", "Scan_to_Network_Folder" },
            new[] { "573619b2-7527-48b7-9ef7-ea0dcca519b5", "Remote_Scan_Request" }, new[] { "a3d696df-b7ff-4d3d-9969-5cd7f18c0c92", "Scan_to_SharePoint" },
            new[] { "965dabb4-8d1a-42df-943a-74c368a4c144", "Quick_fax_service" }, new[] { "44aa632b-cfa3-4c10-8cab-697a9bef610b", "Fax_service" }
        };
        private readonly string _password;
        private readonly object _gate = new object();

        // What the site registered or installed, keyed as the device keys it.
        private readonly Dictionary<string, XElement> _buttons = new Dictionary<string, XElement>();
        private readonly Dictionary<string, XElement> _authenticationAgents = new Dictionary<string, XElement>();
        private readonly Dictionary<string, XElement> _statisticsAgents = new Dictionary<string, XElement>();
        private readonly Dictionary<string, XElement> _callbackAgents = new Dictionary<string, XElement>();
        private readonly List<XElement> _accessories = new List<XElement>();
        private readonly List<byte[]> _certificates = new List<byte[]>();
        private readonly HashSet<string> _reservedContexts = new HashSet<string>();
        private XElement _authorization;
        private XElement _quota;
        private string _defaultApplication = "";
        private long _ordinal;
        private int _jobs;
        // The user signed in at the panel (through the authentication agent) and the token the agent gave for them.
        private string _user;
        private string _userToken;

        public HpPrinter(string password, int port, int callbackPort, X509Certificate2 certificate)
        {
            _password = password;
            Oxpd = new HttpServer("hp", port, certificate, Serve);
            Callback = new HttpServer("hp", callbackPort, certificate, ServeCallbackOperations);
        }

        public HttpServer Oxpd { get; }
        public HttpServer Callback { get; }

        private bool Admin(HttpRequest request)
        {
            var basic = request.Basic();
            return basic != null && basic.Item1 == "admin" && basic.Item2 == _password;
        }

        private HttpResponse Serve(HttpRequest request)
        {
            if (request.Method == "GET" && request.Path == OxpdPath + "DiscoveryTree")
            {
                var tree = new XElement("discoveryTree",
                    Services.Select(s => new XElement("feature", new XAttribute("resourceType", "OXPd:" + s), new XAttribute("majorRevision", "1"),
                        new XAttribute("minorRevision", "1.1"), new XAttribute("resourceURI", OxpdPath + s + "Service"))),
                    new XElement("feature", new XAttribute("resourceType", "OXPd:Scan"), new XAttribute("majorRevision", "1"), new XAttribute("minorRevision", "1.0"), new XAttribute("resourceURI", OxpdPath + "ScanService")),
                    new XElement("feature", new XAttribute("resourceType", "pwg:hpIPPPrint"), new XAttribute("majorRevision", "1"), new XAttribute("minorRevision", "0"), new XAttribute("resourceURI", "/ipp/print")));
                return HttpResponse.Of(200, "text/xml", tree.ToString());
            }
            if (request.Method != "POST" || !request.Path.StartsWith(OxpdPath, StringComparison.Ordinal) || !request.Path.EndsWith("Service", StringComparison.Ordinal))
            {
                return null;
            }
            var service = request.Path.Substring(OxpdPath.Length, request.Path.Length - OxpdPath.Length - "Service".Length);
            var operation = Soap.Operation(request);
            if (!Admin(request))
            {
                Log.Line("hp", service + "." + operation.Name.LocalName + " refused: wrong admin password");
                return HttpResponse.Unauthorized("OXPd");
            }
            XNamespace ns = "urn:oxpd:service:" + service;
            object result;
            lock (_gate)
            {
                try { result = Run(service, operation); }
                catch (DeviceFault fault)
                {
                    Log.Line("hp", service + "." + operation.Name.LocalName + " fault: " + fault.Message);
                    return Soap.Fault(fault.Message);
                }
            }
            Log.Line("hp", service + "." + operation.Name.LocalName);
            var answer = new XElement(ns + (operation.Name.LocalName + "Response"));
            if (result != null)
            {
                answer.Add(Soap.InNamespace(new XElement(operation.Name.LocalName + "Result", result), ns));
            }
            return Soap.Answer(answer);
        }

        private sealed class DeviceFault : Exception
        {
            public DeviceFault(string message) : base(message) { }
        }

        private static XElement Param(XElement operation, string name) => Soap.Child(operation, name);

        private static string Text(XElement operation, string name)
        {
            var element = Param(operation, name);
            return Soap.IsNil(element) ? null : element.Value;
        }

        private static XElement Record(XElement operation, string name, string itemName)
        {
            var element = Param(operation, name);
            return Soap.IsNil(element) ? null : new XElement(itemName, Soap.Plain(element).Nodes());
        }

        /// <summary>The operation's result content (null for none), from and into the device's state.</summary>
        private object Run(string service, XElement operation)
        {
            var name = operation.Name.LocalName;
            switch (service + "." + name)
            {
                case "UIConfiguration.GetDefaultApplication": return _defaultApplication ?? "";
                case "UIConfiguration.SetDefaultApplication": _defaultApplication = Text(operation, "id") ?? ""; return null;
                case "UIConfiguration.GetTopLevelButtonRecords": return _buttons.Values.ToArray();
                case "UIConfiguration.RegisterTopLevelButton":
                    var button = Record(operation, "record", "TopLevelButtonRecord");
                    _buttons[(string)button.Element("id")] = button;
                    return null;
                case "UIConfiguration.UnregisterTopLevelButton":
                    if (!_buttons.Remove(Text(operation, "id") ?? "")) throw new DeviceFault("Invalid parameter: Unrecognized id");
                    if (_defaultApplication == Text(operation, "id")) _defaultApplication = "";
                    return null;
                case "UIConfiguration.GetUIAttributes":
                    return new[] { Pair("buttonIconHeight", "64"), Pair("buttonIconWidth", "64"), Pair("isColor", "yes"), Pair("iconFormatsSupported", "png"),
                        Pair("userInterfaceId", "Omni"), Pair("controlPanelId", "quasar"), Pair("themeId", "light") };
                case "UIConfiguration.GetUIProfile": return new XElement("lookAndFeel", "WJ2.7");

                case "Authentication.GetAuthenticationAgentRecords": return _authenticationAgents.Values.ToArray();
                case "Authentication.GetAuthenticationAgentRecord":
                    if (!_authenticationAgents.TryGetValue(Text(operation, "id") ?? "", out var agent)) throw new DeviceFault("Invalid parameter: Unrecognized agentId");
                    return agent.Nodes();
                case "Authentication.RegisterAuthenticationAgent":
                    var authentication = Record(operation, "record", "AuthenticationAgentRecord");
                    _authenticationAgents[(string)authentication.Element("id")] = authentication;
                    return null;
                case "Authentication.UnregisterAuthenticationAgent":
                    if (!_authenticationAgents.Remove(Text(operation, "id") ?? "")) throw new DeviceFault("Invalid parameter: Unrecognized agentId");
                    return null;
                case "Authentication.ReserveAuthenticationContext": _reservedContexts.Add(Text(operation, "authenticationAgentId") ?? ""); return null;
                case "Authentication.ReleaseAuthenticationContext": _reservedContexts.Remove(Text(operation, "authenticationContextId") ?? ""); return null;

                case "Authorization.GetConfiguration": return _authorization?.Nodes();
                case "Authorization.SetConfiguration": _authorization = Record(operation, "configuration", "configuration"); return null;
                case "Authorization.GetPermissions":
                    return Permissions.Select(p => new XElement("Permission", new XElement("id", p[0]), new XElement("name", p[1]),
                        new XElement("localizedName", new XElement("code", Text(operation, "languageCode") ?? "en-US"), new XElement("value", p[1].Replace('_', ' '))))).ToArray();

                case "Statistics.GetStatisticsAgentRecords": return _statisticsAgents.Values.ToArray();
                case "Statistics.RegisterStatisticsAgent":
                    var statistics = Record(operation, "record", "StatisticsAgentRecord");
                    _statisticsAgents[(string)statistics.Element("id")] = statistics;
                    return null;
                case "Statistics.UnregisterStatisticsAgent":
                    if (!_statisticsAgents.Remove(Text(operation, "id") ?? "")) throw new DeviceFault("Invalid parameter: Unrecognized agentId");
                    return null;

                case "Quota.GetConfiguration": return _quota?.Nodes();
                case "Quota.SetConfiguration": _quota = Record(operation, "configuration", "configuration"); return null;

                case "DeviceInfo.GetManufacturerInfo":
                    return new object[] { new XElement("manufacturer", "HP"), new XElement("modelName", "HP Color LaserJet Stand-in MFP"), new XElement("serialNumber", "HPSTANDIN01"), new XElement("firmwareVersion", "2506181_000000") };
                case "DeviceInfo.GetCustomerInfo":
                    return new object[] { new XElement("assetNumber", ""), new XElement("companyName", ""), new XElement("contactPerson", ""), new XElement("deviceLocation", ""), new XElement("deviceName", "stand-in") };

                case "Certificates.ExportCertificates": return _certificates.Select(c => new XElement("base64Binary", Convert.ToBase64String(c))).ToArray();
                case "Certificates.ImportCertificate":
                    var imported = Convert.FromBase64String(Text(operation, "certificate") ?? "");
                    new X509Certificate2(imported);
                    if (!_certificates.Any(c => c.SequenceEqual(imported))) _certificates.Add(imported);
                    return null;
                case "Certificates.RemoveCertificate":
                    var removed = Convert.FromBase64String(Text(operation, "certificate") ?? "");
                    if (_certificates.RemoveAll(c => c.SequenceEqual(removed)) == 0) throw new DeviceFault("Invalid parameter: certificate not installed");
                    return null;

                case "Accessories.GetOwnedAccessoryRecords": return _accessories.ToArray();
                case "Accessories.RegisterOwnedAccessory":
                    var accessory = Record(operation, "record", "OwnedAccessoryRecord");
                    _accessories.RemoveAll(a => SameAccessory(a, (string)accessory.Element("vendorId"), (string)accessory.Element("productId"), Soap.IsNil(accessory.Element("serialNumber")) ? null : (string)accessory.Element("serialNumber")));
                    _accessories.Add(accessory);
                    return null;
                case "Accessories.UnregisterAccessory":
                    if (_accessories.RemoveAll(a => SameAccessory(a, Text(operation, "vendorId"), Text(operation, "productId"), Text(operation, "serialNumber"))) == 0)
                        throw new DeviceFault("Invalid parameter: Unrecognized accessory");
                    return null;
            }
            throw new DeviceFault("Operation not supported: " + service + "." + name);
        }

        private static bool SameAccessory(XElement record, string vendorId, string productId, string serialNumber)
        {
            var serial = record.Element("serialNumber");
            return (string)record.Element("vendorId") == vendorId && (string)record.Element("productId") == productId
                && (Soap.IsNil(serial) ? null : (string)serial) == serialNumber;
        }

        private static XElement Pair(string key, string value) => new XElement("KeyValuePair", new XElement("key", key), new XElement("valueString", value));

        // The callback-operation service (WCF, XML-serialized, Basic admin auth).
        private HttpResponse ServeCallbackOperations(HttpRequest request)
        {
            if (request.Method != "POST" || !request.Path.StartsWith(CallbackPath, StringComparison.Ordinal))
            {
                return null;
            }
            if (!Admin(request))
            {
                Log.Line("hp", "CallbackOperation " + (request.Basic() == null ? "asks for the admin credentials" : "refused: wrong admin password") + " (" + Soap.Operation(request).Name.LocalName + ")");
                return HttpResponse.Unauthorized("OXPd");
            }
            XNamespace ns = "urn:oxpd:service:CallbackOperation";
            var operation = Soap.Operation(request);
            var answer = new XElement(ns + (operation.Name.LocalName + "Response"));
            XElement trigger = null;
            lock (_gate)
            {
                switch (operation.Name.LocalName)
                {
                    case "GetCallbackAgents":
                        answer.Add(new XElement(ns + "GetCallbackAgentsResult", new XElement(ns + "GetCallbackAgentsResult",
                            _callbackAgents.Values.Select(a => Soap.InNamespace(a, ns)))));
                        break;
                    case "RegisterCallbackAgent":
                        var agent = new XElement("CallbackAgentConfiguration", Soap.Plain(Param(operation, "callbackAgentConfiguration")).Nodes());
                        _callbackAgents[(string)agent.Element("agentId")] = agent;
                        break;
                    case "UnregisterCallbackAgent":
                        if (!_callbackAgents.Remove(Text(operation, "agentId") ?? "")) return Soap.Fault("Invalid parameter: Unrecognized agentId");
                        break;
                    case "TriggerCallback":
                        if (!_callbackAgents.TryGetValue(Text(operation, "agentId") ?? "", out trigger) || (string)trigger.Element("runtimeAuthorizationToken") != Text(operation, "runtimeAuthorizationToken"))
                            return Soap.Fault("Invalid parameter: Unrecognized agentId or runtime authorization token");
                        break;
                    default:
                        return Soap.Fault("Operation not supported: " + operation.Name.LocalName);
                }
            }
            Log.Line("hp", "CallbackOperation." + operation.Name.LocalName);
            if (trigger != null)
            {
                var agent = trigger;
                Task.Run(() => CallAgent(agent, (string)agent.Descendants("triggerName").FirstOrDefault()));
            }
            return Soap.Answer(answer);
        }

        /// <summary>What the device does when a person asks it (a line of the console or the control port).</summary>
        public string Ask(string[] words)
        {
            switch (words.FirstOrDefault())
            {
                case "swipe":
                    return Swipe(words.Length > 1 ? words[1] : "12345678");
                case "job":
                    return FinishJob(words.Length > 1 ? int.Parse(words[1]) : 1, words.Length > 2 ? words[2] : _userToken);
                case "signin":
                    return SignIn();
                case "state":
                    lock (_gate)
                    {
                        return "buttons=" + string.Join(",", _buttons.Keys) + " default=" + _defaultApplication + " authentication=" + string.Join(",", _authenticationAgents.Keys)
                            + " authorization=" + (string)_authorization?.Element("id") + " statistics=" + string.Join(",", _statisticsAgents.Keys)
                            + " accessories=" + _accessories.Count + " callbackAgents=" + string.Join(",", _callbackAgents.Keys) + " certificates=" + _certificates.Count
                            + " user=" + _user;
                    }
                default:
                    return "hp: swipe <card number> | signin | job <sheets> [user access token] | state";
            }
        }

        /// <summary>A card read on the reader the site owns: keyboard HID reports to each accessory callback, then the callback agents' HID trigger.</summary>
        private string Swipe(string card)
        {
            List<XElement> accessories, agents;
            lock (_gate)
            {
                accessories = _accessories.ToList();
                agents = _callbackAgents.Values.Where(a => a.Descendants("triggerName").Any(t => t.Value.EndsWith("HidReportEventTrigger"))).ToList();
            }
            if (accessories.Count == 0 && agents.Count == 0)
            {
                return "hp: no card reader is owned by a solution; the swipe goes nowhere";
            }
            XNamespace ns = "urn:oxpd:service:AccessoriesCallback";
            var results = new List<string>();
            foreach (var accessory in accessories)
            {
                var reports = (card + "\r").Select(c => new XElement(ns + "HidReport", new XElement(ns + "reportId", 0),
                    new XElement(ns + "data", Convert.ToBase64String(new byte[] { char.IsUpper(c) ? (byte)0x02 : (byte)0, 0, KeyUsage(c), 0, 0, 0, 0, 0 }))));
                var body = new XElement(ns + "HidReportEvent", new XElement(ns + "hidReportEventData",
                    new XElement(ns + "serverContextId", (string)accessory.Element("serverContextId")),
                    new XElement(ns + "accessoryContextId", "reader-1"),
                    new XElement(ns + "vendorId", (string)accessory.Element("vendorId")),
                    new XElement(ns + "productId", (string)accessory.Element("productId")),
                    new XElement(ns + "ordinal", System.Threading.Interlocked.Increment(ref _ordinal)),
                    new XElement(ns + "hidReports", reports)));
                results.Add("HidReportEvent -> " + CallSoap(accessory.Element("callback"), ns.NamespaceName + "/IAccessoriesServiceCallback/HidReportEvent", body));
            }
            foreach (var agent in agents)
            {
                results.Add(CallAgent(agent, "OXPd.Service.CallbackOperation.HidReportEventTrigger"));
            }
            return "hp swipe " + card + ": " + string.Join("; ", results);
        }

        private static byte KeyUsage(char c) => c == '\r' ? (byte)0x28 : c == '0' ? (byte)0x27 : c >= '1' && c <= '9' ? (byte)(0x1E + c - '1') : (byte)(0x04 + char.ToLowerInvariant(c) - 'a');

        /// <summary>The panel's sign-in with the registered authentication agent: the pre-prompt result, and when it asks for
        /// the prompt, the post-prompt result; a success names the user and gives the token the device keeps for its jobs.</summary>
        private string SignIn()
        {
            XElement agent;
            lock (_gate)
            {
                agent = _authenticationAgents.Values.FirstOrDefault();
                _user = _userToken = null;
            }
            if (agent == null)
            {
                return "hp: no authentication agent is registered; the panel signs in by itself";
            }
            XNamespace ns = "urn:oxpd:service:AuthenticationAgent";
            var context = Guid.NewGuid().ToString();
            string Ask(string operation)
            {
                var body = new XElement(ns + operation, new XElement(ns + "authenticationContextId", context), new XElement(ns + "languageCode", "en"),
                    new XElement(ns + "serverContextId", (string)agent.Element("serverContextId")));
                var envelope = new XElement(Soap.Soap11 + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.Soap11), new XElement(Soap.Soap11 + "Body", body));
                var answer = Client.Post((string)agent.Element("authenticationAgent")?.Element("uri"), "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting),
                    SoapHeaders(agent.Element("authenticationAgent"), ns.NamespaceName + "/IAuthenticationAgentService/" + operation));
                var result = answer.Item1 == 200 ? XDocument.Parse(answer.Item2).Descendants().FirstOrDefault(e => e.Name.LocalName == operation + "Result") : null;
                if (result == null)
                {
                    return operation + " answered " + answer.Item1 + " " + Short(answer.Item2);
                }
                var code = (string)result.Elements().FirstOrDefault(e => e.Name.LocalName == "resultCode");
                if (code == "SuccessHideLoginPrompt" || code == "Success")
                {
                    lock (_gate)
                    {
                        _user = (string)result.Elements().FirstOrDefault(e => e.Name.LocalName == "userName");
                        _userToken = (string)result.Elements().FirstOrDefault(e => e.Name.LocalName == "opaqueAuthenticationToken");
                    }
                }
                return operation + " " + code;
            }
            try
            {
                var pre = Ask("GetPrePromptResult");
                var text = pre.EndsWith("ContinueUnlocked") ? pre + ", " + Ask("GetPostPromptResult") : pre;
                return "hp signin: " + text + (_userToken == null ? ", nobody signed in" : ", signed in " + _user + Authorize());
            }
            catch (Exception e)
            {
                return "hp signin: authentication agent unreachable: " + e.Message;
            }
        }

        /// <summary>The signed-in user's permissions from the authorization agent the site configured.</summary>
        private string Authorize()
        {
            XElement configuration;
            lock (_gate)
            {
                configuration = _authorization;
            }
            var uri = (string)configuration?.Element("authorizationAgent")?.Element("uri");
            if (string.IsNullOrEmpty(uri))
            {
                return "; no authorization agent is configured";
            }
            XNamespace ns = "urn:oxpd:service:AuthorizationAgent";
            var body = new XElement(ns + "AuthorizeUser", new XElement(ns + "userAuthorizationData", new XElement(ns + "opaqueAuthenticationToken", _userToken),
                new XElement(ns + "userName", _user)), new XElement(ns + "serverContextId", (string)configuration.Element("serverContextId")));
            var envelope = new XElement(Soap.Soap11 + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.Soap11), new XElement(Soap.Soap11 + "Body", body));
            var answer = Client.Post(uri, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting),
                SoapHeaders(configuration.Element("authorizationAgent"), ns.NamespaceName + "/IAuthorizationAgentService/AuthorizeUser"));
            if (answer.Item1 != 200)
            {
                return "; AuthorizeUser answered " + answer.Item1 + " " + Short(answer.Item2);
            }
            var permissions = XDocument.Parse(answer.Item2).Descendants().Where(e => e.Name.LocalName == "userPermissionSet").SelectMany(e => e.Elements()).Select(e => e.Value);
            return "; permissions: " + string.Join(",", permissions);
        }

        /// <summary>The end-of-job notification to every statistics agent.</summary>
        private string FinishJob(int sheets, string userToken)
        {
            List<XElement> agents;
            lock (_gate)
            {
                agents = _statisticsAgents.Values.ToList();
            }
            if (agents.Count == 0)
            {
                return "hp: no statistics agent is registered; the job is reported nowhere";
            }
            XNamespace ns = "urn:oxpd:service:StatisticsAgent";
            var job = "job-" + System.Threading.Interlocked.Increment(ref _jobs);
            var data = new XElement("jobStatisticsData",
                new XElement("jobInfo", new XElement("applicationName", "CopyApp")),
                new XElement("printInfo", new XElement("totalSheets", sheets), new XElement("printedSheetInfo", new XElement("printedSheetSets",
                    new XElement("PrintedSheetSet", new XElement("count", sheets), new XElement("mediaSizeId", "iso_a4_210x297mm"), new XElement("plex", "Simplex"),
                        new XElement("frontImpressionClassification", "BlackAndWhite"), new XElement("backImpressionClassification", "Uninstantiated"))))),
                new XElement("scanInfo", new XElement("totalSheets", sheets), new XElement("scannedSheetInfo", new XElement("scannedSheetSets",
                    new XElement("ScannedSheetSet", new XElement("count", sheets), new XElement("mediaSizeId", "iso_a4_210x297mm"), new XElement("plex", "Simplex"))))),
                userToken == null ? null : new XElement("extendedUserInfo", new XElement("authenticatedUserInfo", new XElement("keyValuePairs",
                    new XElement("KeyValuePair", new XElement("key", "beaconAccessToken.AccessToken"), new XElement("valueString", userToken))))));
            var results = new List<string>();
            foreach (var agent in agents)
            {
                var body = new XElement(ns + "EndJobNotification", new XElement(ns + "deviceId", "HPSTANDIN01"), new XElement(ns + "jobId", job),
                    new XElement(ns + "ordinal", 1), new XElement(ns + "payload", data), new XElement(ns + "serverContextId", (string)agent.Element("serverContextId")));
                results.Add("EndJobNotification -> " + CallSoap(agent.Element("statisticsAgent"), ns.NamespaceName + "/IStatisticsAgentService/EndJobNotification", body));
            }
            return "hp " + job + " (" + sheets + " sheets): " + string.Join("; ", results);
        }

        /// <summary>The headers of a SOAP call to a web resource the site registered: the action and the credentials it gave.</summary>
        private static Dictionary<string, string> SoapHeaders(XElement webResource, string action)
        {
            var headers = new Dictionary<string, string> { ["SOAPAction"] = "\"" + action + "\"" };
            var credentials = webResource?.Element("networkCredentials");
            if (credentials != null && !Soap.IsNil(credentials))
            {
                headers["Authorization"] = Client.BasicHeader((string)credentials.Element("userName"), (string)credentials.Element("password"));
            }
            return headers;
        }

        /// <summary>A SOAP call to a web resource the site registered, with the credentials it gave.</summary>
        private static string CallSoap(XElement webResource, string action, XElement body)
        {
            var uri = (string)webResource?.Element("uri");
            if (string.IsNullOrEmpty(uri))
            {
                return "no address registered";
            }
            var headers = SoapHeaders(webResource, action);
            var envelope = new XElement(Soap.Soap11 + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.Soap11), new XElement(Soap.Soap11 + "Body", body));
            try
            {
                var answer = Client.Post(uri, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting), headers);
                return uri + " answered " + answer.Item1 + (answer.Item1 == 200 ? "" : " " + Short(answer.Item2));
            }
            catch (Exception e)
            {
                return uri + " unreachable: " + e.Message;
            }
        }

        /// <summary>The callback agent's request target is asked for operations; those the device runs are reported to the response target.</summary>
        private string CallAgent(XElement agent, string triggerName)
        {
            var requestUri = (string)agent.Element("requestTarget")?.Element("uri");
            var responseUri = (string)agent.Element("responseTarget")?.Element("uri");
            var request = new JObject { ["AgentId"] = (string)agent.Element("agentId"), ["AgentContext"] = (string)agent.Element("agentContext"), ["TriggerName"] = triggerName };
            try
            {
                var answer = Client.Post(requestUri, "application/json", request.ToString());
                var text = requestUri + " answered " + answer.Item1;
                var operations = answer.Item1 == 200 && answer.Item2.Trim().StartsWith("{") ? JObject.Parse(answer.Item2) : null;
                if (operations?["Operations"] is JArray list && list.Count > 0)
                {
                    var results = new JArray();
                    lock (_gate)
                    {
                        foreach (var operation in list)
                        {
                            var method = (string)operation["ServiceOperation"]?["MethodName"];
                            var parameter = (string)operation["ServiceOperationParameters"]?.FirstOrDefault();
                            if (method == "ReserveAuthenticationContext") _reservedContexts.Add(parameter ?? "");
                            if (method == "ReleaseAuthenticationContext") _reservedContexts.Remove(parameter ?? "");
                            results.Add(new JObject { ["ServiceOperation"] = operation["ServiceOperation"], ["ServiceOperationResult"] = null });
                        }
                    }
                    var response = new JObject { ["OperationId"] = operations["OperationId"], ["AgentContext"] = request["AgentContext"], ["OperationResults"] = results };
                    text += ", ran " + list.Count + " operation(s), " + responseUri + " answered " + Client.Post(responseUri, "application/json", response.ToString()).Item1;
                }
                Log.Line("hp", "callback agent: " + text);
                return "callback agent " + text;
            }
            catch (Exception e)
            {
                return "callback agent " + requestUri + " unreachable: " + e.Message;
            }
        }

        internal static string Short(string text) => text == null ? "" : text.Length > 300 ? text.Substring(0, 300) + "..." : text;
    }
}
