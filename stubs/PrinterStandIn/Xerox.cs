// Stand-in for a Xerox printer: its HTTPS web services (WS-Security admin login; device information, EIP registration, pathways, accounting and access configuration, SSL and root certificates, proxy), the job-based accounting log (/acct/get_acct, /acct/purge, /acct/set_config) and its SNMP values under the names and OIDs of the site's shipped SNMP map (043 App_Data/Xerox/MasterConfig.xml), and, when a person asks, the job approval, accounting notice and convenience-auth call it sends to the site.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;

namespace PrinterStandIn
{
    public sealed class XeroxPrinter
    {
        private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private static readonly XNamespace JobLimits = "http://www.xerox.com/webservices/JobLimitsDeviceClient/1";
        private static readonly XNamespace SmartAuth = "http://www.xerox.com/webservices/office/smart_auth/1";
        private readonly string _user;
        private readonly string _password;
        private readonly SnmpAgent _snmp;
        private readonly object _gate = new object();

        // What the site configured on the device.
        private readonly Dictionary<string, XElement> _registrations = new Dictionary<string, XElement>();
        private readonly Dictionary<string, string> _pathways = new Dictionary<string, string> { ["Services"] = "Copy" };
        private readonly Dictionary<string, byte[]> _rootCertificates = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, XElement> _settings = new Dictionary<string, XElement>();
        private readonly List<string> _unread = new List<string>();
        private readonly List<string> _read = new List<string>();
        private string _accountingConfiguration = "<AccountingMethodConfigurationPayload xmlns=\"http://www.xerox.com/webservices/office/accessconfig/1\"><AccountingMethods><JBA><AccountingMethodInfoReadOnly supportsJobLimits=\"true\" /><AccountingMethodEnabled>false</AccountingMethodEnabled></JBA></AccountingMethods></AccountingMethodConfigurationPayload>";
        private string _accessConfiguration = "<AccessConfigurationPayload xmlns=\"http://www.xerox.com/webservices/office/accessconfig/1\"><Scanning><RemoteStartEnabled>true</RemoteStartEnabled></Scanning><Timers><JobHoldTimeout>0</JobHoldTimeout></Timers><Weblets><InstallAndUpdateAllowed>AllUsers</InstallAndUpdateAllowed></Weblets><Pathways><Pathway><PathwayName>Services</PathwayName><AccessType>Open</AccessType></Pathway></Pathways><RemoteUI><RemoteUIEnabled>AllUsers</RemoteUIEnabled></RemoteUI></AccessConfigurationPayload>";
        private bool _ssl = true;
        private int _checksum = 4711;
        private int _jobs;
        private string _jbaConfiguration = "";

        public XeroxPrinter(string user, string password, int httpsPort, int httpPort, X509Certificate2 certificate, SnmpAgent snmp)
        {
            _user = user;
            _password = password;
            _snmp = snmp;
            _snmp.Changed += ServicesSet;
            Https = new HttpServer("xerox", httpsPort, certificate, Serve);
            Http = new HttpServer("xerox", httpPort, null, Serve);
        }

        public HttpServer Https { get; }
        public HttpServer Http { get; }

        /// <summary>The device's SNMP values by the tab/item names of the site's SNMP map (MasterConfig.xml, shipped
        /// with 043), with the value each has until the site sets it.</summary>
        private static readonly string[][] Mib =
        {
            new[] { "Settings", "DeviceLanguageIndex", "i", "1" }, new[] { "Settings", "WebUIPort", "i", "http" }, new[] { "Settings", "SSLPort", "i", "https" },
            new[] { "Settings", "SSLEnabled", "i", "1" }, new[] { "Misc", "Reset", "i", "3" }, new[] { "Info", "Description", "s", "Xerox WorkCentre stand-in" },
            new[] { "ConvenienceAuth", "Enabled", "s", "none" }, new[] { "ConvenienceAuth", "Hostname", "s", "" }, new[] { "ConvenienceAuth", "IP", "s", "0.0.0.0.0" },
            new[] { "ConvenienceAuth", "ServerPath", "s", "" }, new[] { "ConvenienceAuth", "Title", "s", "" }, new[] { "ConvenienceAuth", "Prompt", "s", "" },
            new[] { "ConvenienceAuth", "LocalLogin", "s", "0" }, new[] { "ConvenienceAuth", "AllowAuthCodeSetting", "s", "0" }, new[] { "ConvenienceAuth", "FeatureAccess", "s", "" },
            new[] { "ConvenienceAuth", "PreventDeviceUseWithoutCardReader", "i", "0" }, new[] { "ConvenienceAuth", "EmbeddedCardReaderDriver", "i", "0" },
            new[] { "ConvenienceAuth", "JobStatusAccess", "s", "" }, new[] { "ConvenienceAuth", "MachineStatusAccess", "s", "" }, new[] { "ConvenienceAuth", "CopyServiceAccess", "s", "" },
            new[] { "ConvenienceAuth", "ScanToFileServiceAccess", "s", "" }, new[] { "ConvenienceAuth", "ScanToEmailServiceAccess", "s", "" }, new[] { "ConvenienceAuth", "ServerFaxServiceAccess", "s", "" },
            new[] { "ConvenienceAuth", "InternetFaxServiceAccess", "s", "" }, new[] { "ConvenienceAuth", "EmbeddedFaxServiceAccess", "s", "" }, new[] { "ConvenienceAuth", "ScanToHomeServiceAccess", "s", "" },
            new[] { "ConvenienceAuth", "SaveJobReprintServiceAccess", "s", "" }, new[] { "ConvenienceAuth", "ReprintSavedJobServiceAccess", "s", "" }, new[] { "ConvenienceAuth", "CustomServicesAccess", "s", "" },
            new[] { "ConvenienceAuth", "StoredProgrammingAccess", "s", "" }, new[] { "ConvenienceAuth", "JobFlowSheetsAccess", "s", "" }, new[] { "ConvenienceAuth", "IDCardCopyAccess", "s", "" },
            new[] { "ConvenienceAuth", "ColorCopyAccess", "s", "" },
            new[] { "EIP", "ExtensibleServiceRegistration", "i", "2" }, new[] { "EIP", "DeviceConfiguration", "i", "2" }, new[] { "EIP", "SecurityConfiguration", "i", "2" },
            new[] { "EIP", "UIConfiguration", "i", "2" }, new[] { "EIP", "XeroxSecureAccess", "i", "2" }, new[] { "EIP", "AccessConfiguration", "i", "2" },
            new[] { "EIP", "NetworkConfiguration", "i", "2" }, new[] { "EIP", "JobLimits", "i", "2" }, new[] { "EIP", "ServicesOperation", "i", "0" },
            new[] { "EIP", "ServicesPassword", "s", "" }, new[] { "EIP", "ServicesSet", "s", "" }
        };

        /// <summary>The site's SNMP map, shipped beside this program: the OID of a tab/item is its first candidate.</summary>
        private static readonly XElement MasterConfig = XElement.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Xerox", "MasterConfig.xml"));

        private static string Oid(string tab, string item) =>
            MasterConfig.Element(tab)?.Descendants(item).FirstOrDefault()?.Elements().FirstOrDefault()?.Value.Trim();

        private static readonly string ConvAuthEnabledOid = Oid("ConvenienceAuth", "Enabled");
        private static readonly string ConvAuthServerPathOid = Oid("ConvenienceAuth", "ServerPath");

        public void SeedSnmp()
        {
            foreach (var entry in Mib.Where(m => Oid(m[0], m[1]) != null))
            {
                var value = entry[3] == "http" ? Http.Port.ToString() : entry[3] == "https" ? Https.Port.ToString() : entry[3];
                if (entry[2] == "i") _snmp.SetInteger(Oid(entry[0], entry[1]), long.Parse(value));
                else _snmp.SetString(Oid(entry[0], entry[1]), value);
            }
            // Host resources: the device table (index, type, description) with its printer, processor, scanner and finisher.
            var devices = new[] { "1.3.6.1.4.1.253.8.52.2.55", "1.3.6.1.2.1.25.3.1.3", "1.3.6.1.4.1.253.8.52.2.102", "1.3.6.1.4.1.253.8.52.2.106" };
            for (var i = 0; i < devices.Length; i++)
            {
                _snmp.SetInteger("1.3.6.1.2.1.25.3.2.1.1." + (i + 1), i + 1);
                _snmp.SetOid("1.3.6.1.2.1.25.3.2.1.2." + (i + 1), devices[i]);
                _snmp.SetString("1.3.6.1.2.1.25.3.2.1.3." + (i + 1), (i + 1).ToString());
            }
            // Printer MIB: the printer's (hrDeviceIndex 1) localization 1, English (United States).
            _snmp.SetString("1.3.6.1.2.1.43.7.1.1.2.1.1", "en");
            _snmp.SetString("1.3.6.1.2.1.43.7.1.1.3.1.1", "US");
            // Host resources: the device's clock (DateAndTime), which the site compares with its own.
            var now = DateTime.UtcNow;
            _snmp.SetOctets("1.3.6.1.2.1.25.1.2.0", new byte[] { (byte)(now.Year >> 8), (byte)(now.Year & 0xFF), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second, 0, (byte)'+', 0, 0 });
        }

        /// <summary>The EIP services bundle, set with operation 2225 and the admin password: "OI=&lt;oid&gt;:OV=&lt;value&gt;:"
        /// sets that OID, "SA=&lt;setting&gt;:VL=true|false:" the named convenience-auth setting.</summary>
        private void ServicesSet(List<string> oids)
        {
            var set = Oid("EIP", "ServicesSet");
            if (!oids.Contains(set) || _snmp.Get(Oid("EIP", "ServicesOperation")) != "2225" || _snmp.Get(Oid("EIP", "ServicesPassword")) != _password)
            {
                return;
            }
            var fields = _snmp.Get(set).Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Split(new[] { '=' }, 2))
                .Where(f => f.Length == 2).ToDictionary(f => f[0], f => f[1]);
            fields.TryGetValue("OI", out var target);
            fields.TryGetValue("OV", out var value);
            if (fields.TryGetValue("SA", out var setting) && fields.TryGetValue("VL", out var flag))
            {
                target = setting == "LocalLogon" ? Oid("ConvenienceAuth", "LocalLogin") : setting == "GetAccountingCodesFromServer" ? Oid("ConvenienceAuth", "AllowAuthCodeSetting") : null;
                value = flag == "true" ? "1" : "0";
            }
            if (target != null && value != null && _snmp.Get(target) != null)
            {
                _snmp.SetValue(target, value);
                Log.Line("xerox", "services set " + target + " = " + value);
            }
        }

        private HttpResponse Serve(HttpRequest request)
        {
            if (request.Path.StartsWith("/acct/", StringComparison.Ordinal))
            {
                return Accounting(request.Path.Substring("/acct/".Length), request);
            }
            if (request.Method != "POST")
            {
                return null;
            }
            var soap = Soap.EnvelopeNamespace(request);
            var operation = Soap.Operation(request);
            var name = operation.Name.LocalName.EndsWith("Request", StringComparison.Ordinal) ? operation.Name.LocalName.Substring(0, operation.Name.LocalName.Length - 7) : operation.Name.LocalName;
            var security = Soap.Header(request, "Security");
            var readOnly = name.StartsWith("Get", StringComparison.Ordinal) || name.StartsWith("List", StringComparison.Ordinal);
            if (security != null || !readOnly)
            {
                var refusal = CheckLogin(security);
                if (refusal != null)
                {
                    Log.Line("xerox", name + " refused: " + refusal);
                    return Soap.Fault(refusal, soap);
                }
            }
            var answer = new XElement(operation.Name.Namespace + (name + "Response"));
            string error;
            lock (_gate)
            {
                error = Run(name, operation, answer);
            }
            Log.Line("xerox", name + (error == null ? "" : " refused: " + error));
            if (error != null)
            {
                return Soap.Fault(error, soap);
            }
            return Soap.Answer(Soap.InNamespace(answer, operation.Name.Namespace), soap);
        }

        /// <summary>The WS-Security username token against the admin account (plain or digest password).</summary>
        private string CheckLogin(XElement security)
        {
            var token = security?.Descendants().FirstOrDefault(e => e.Name.LocalName == "UsernameToken");
            if (token == null)
            {
                return "Authentication failed.";
            }
            var user = Soap.Value(token, "Username");
            var password = token.Descendants().FirstOrDefault(e => e.Name.LocalName == "Password");
            var type = (string)password?.Attribute("Type") ?? "#PasswordText";
            var ok = user == _user && password != null && (type.EndsWith("#PasswordDigest", StringComparison.Ordinal)
                ? password.Value == Digest(Soap.Value(token, "Nonce"), Soap.Value(token, "Created"))
                : password.Value == _password);
            return ok ? null : "Authentication failed.";
        }

        private string Digest(string nonce, string created)
        {
            var bytes = Convert.FromBase64String(nonce ?? "").Concat(Encoding.UTF8.GetBytes((created ?? "") + _password)).ToArray();
            using (var sha = SHA1.Create()) return Convert.ToBase64String(sha.ComputeHash(bytes));
        }

        private string Run(string name, XElement operation, XElement answer)
        {
            switch (name)
            {
                case "GetDeviceInformation":
                    var info = "<DeviceInformation><device><model>WorkCentre Stand-in 7855</model><serialNumber>XRX0001</serialNumber></device><version>"
                        + "<accessConfigWS><majorVersion>1</majorVersion><minorVersion>2</minorVersion><revision>0</revision></accessConfigWS>"
                        + "<uiConfigWS><majorVersion>1</majorVersion><minorVersion>1</minorVersion><revision>0</revision></uiConfigWS>"
                        + "<eipSoftware><majorVersion>4</majorVersion><minorVersion>2</minorVersion><revision>0</revision></eipSoftware></version>"
                        + "<EIP><EIPBrowsers><EIPBrowsersSupported>thirdGenEIPBrowser</EIPBrowsersSupported></EIPBrowsers></EIP></DeviceInformation>";
                    answer.Add(new XElement("Information", info));
                    return null;
                case "GetInterfaceVersion":
                    answer.Add(new XElement("MajorVersion", 1), new XElement("MinorVersion", 2), new XElement("Revision", 0));
                    return null;
                case "ListRegistrations":
                    answer.Add(_registrations.Values.Select(r => new XElement("RegistrationSummary", new XElement("name", (string)r.Element("Name")), new XElement("checksum", (string)r.Attribute("checksum")))));
                    return null;
                case "PutRegistration":
                case "UpdateRegistration":
                    var entry = Soap.Plain(Soap.Child(operation, "entry"));
                    var key = (string)entry.Element("Name") ?? "";
                    if (name == "PutRegistration" && _registrations.ContainsKey(key)) return "A registration named " + key + " exists.";
                    entry.SetAttributeValue("checksum", ++_checksum);
                    _registrations[key] = entry;
                    answer.Add(new XElement("Checksum", _checksum));
                    return null;
                case "DeleteRegistration":
                    return _registrations.Remove(Soap.Value(operation, "name") ?? "") ? null : "No registration named " + Soap.Value(operation, "name") + ".";
                case "GetPathwayDefaultApplication":
                    var pathway = Soap.Value(operation, "Name") ?? "Services";
                    answer.Add(new XElement("Application", new XElement("Name", _pathways.TryGetValue(pathway, out var application) ? application : "Copy")));
                    return null;
                case "SetPathwayDefaultApplication":
                    var names = operation.Descendants().Where(e => e.Name.LocalName == "Name").Select(e => e.Value).ToList();
                    if (names.Count >= 2) _pathways[names[0]] = names.Last();
                    else if (names.Count == 1) _pathways["Services"] = names[0];
                    return null;
                case "GetAccountingMethodConfiguration":
                    answer.Add(new XElement("AccessConfigSchema_AccountingMethodConfigurationPayload", _accountingConfiguration));
                    return null;
                case "SetAccountingMethodConfiguration":
                    // The device keeps its read-only description of the method, and answers without an XML declaration.
                    var accounting = XElement.Parse(operation.Elements().First().Value);
                    var jba = accounting.Descendants().FirstOrDefault(e => e.Name.LocalName == "JBA");
                    if (jba != null && !jba.Elements().Any(e => e.Name.LocalName == "AccountingMethodInfoReadOnly"))
                    {
                        jba.AddFirst(XElement.Parse(_accountingConfiguration).Descendants().First(e => e.Name.LocalName == "AccountingMethodInfoReadOnly"));
                    }
                    _accountingConfiguration = accounting.ToString(SaveOptions.DisableFormatting);
                    return null;
                case "GetAccessConfiguration":
                    answer.Add(new XElement("AccessConfigSchema_AccessConfigurationPayload", _accessConfiguration));
                    return null;
                case "SetAccessConfiguration":
                    _accessConfiguration = XElement.Parse(operation.Elements().First().Value).ToString(SaveOptions.DisableFormatting);
                    return null;
                case "GetSSLStatus":
                    answer.Add(new XElement("ResponseData", _ssl ? "true" : "false"));
                    return null;
                case "SetSSLStatus":
                    _ssl = operation.Value.Contains("true");
                    return null;
                case "ListRootCertificates":
                    answer.Add(new XElement("Names", _rootCertificates.Keys.Select(k => new XElement("Name", k))));
                    return null;
                case "AddRootCertificate":
                    var certificate = operation.Descendants().FirstOrDefault(e => e.Value.Length > 100)?.Value;
                    var raw = certificate == null ? new byte[0] : Convert.FromBase64String(certificate.Trim());
                    X509Certificate2 parsed;
                    try { parsed = new X509Certificate2(raw); }
                    catch (Exception) { return "The certificate could not be read."; }
                    _rootCertificates[parsed.GetNameInfo(X509NameType.SimpleName, false)] = raw;
                    return null;
                case "RemoveRootCertificate":
                    return _rootCertificates.Remove(Soap.Value(operation, "Name") ?? operation.Value) ? null : "No such root certificate.";
                case "GetProxy":
                    answer.Add(new XElement("Config", _settings.TryGetValue("SetProxy", out var proxy) ? proxy.Descendants().FirstOrDefault(e => e.Name.LocalName == "Config")?.Nodes() : null));
                    return null;
            }
            if (name.StartsWith("Set", StringComparison.Ordinal) || name.StartsWith("Enable", StringComparison.Ordinal) || name.StartsWith("Disable", StringComparison.Ordinal))
            {
                _settings[name] = Soap.Plain(operation);
                return null;
            }
            return "Operation not supported: " + name;
        }

        /// <summary>The job-based accounting log: get_acct hands out the records not yet read; purge drops those read and tells whether unread ones remain.</summary>
        private HttpResponse Accounting(string verb, HttpRequest request)
        {
            lock (_gate)
            {
                switch (verb)
                {
                    case "get_acct":
                        var text = string.Concat(_unread);
                        _read.AddRange(_unread);
                        _unread.Clear();
                        Log.Line("xerox", "acct/get_acct (" + _read.Count + " records)");
                        return HttpResponse.Of(200, "application/xrx-acct-data", text);
                    case "purge":
                        _read.Clear();
                        Log.Line("xerox", "acct/purge (" + _unread.Count + " unread)");
                        return HttpResponse.Of(200, "application/xrx-acct-data", _unread.Count > 0 ? "1" : "0");
                    case "set_config":
                        _jbaConfiguration = request.Text;
                        Log.Line("xerox", "acct/set_config (" + _jbaConfiguration.Split('\n').Count(l => l.Contains("=")) + " settings)");
                        return HttpResponse.Of(200, "application/xrx-acct-data", "0");
                }
            }
            return null;
        }

        public string Ask(string[] words)
        {
            switch (words.FirstOrDefault())
            {
                case "copy":
                case "scan":
                    return Job(words[0], words.Length > 1 ? int.Parse(words[1]) : 1, words.Length > 2 ? words[2] : Guid.Empty.ToString());
                case "card":
                    return Card(words.Length > 1 ? words[1] : "04A1B2C3");
                case "state":
                    lock (_gate)
                    {
                        return "registrations=" + string.Join(",", _registrations.Keys) + " pathways=" + string.Join(",", _pathways.Select(p => p.Key + ":" + p.Value))
                            + " rootCertificates=" + string.Join(",", _rootCertificates.Keys) + " jba=" + (_accountingConfiguration.Contains("<AccountingMethodEnabled>true") ? "on" : "off")
                            + " unreadRecords=" + _unread.Count + " jbaConfig=" + _jbaConfiguration.Split('\n').Count(l => l.Contains("=")) + " settings convAuth=" + _snmp.Get(ConvAuthEnabledOid);
                    }
                default:
                    return "xerox: copy <pages> [account id] | scan <pages> [account id] | card <card number> | state";
            }
        }


        /// <summary>A job: a copy first asks the job-limits server for approval when the site set copies to
        /// pre-authorization; when done, its record goes into the accounting log and the server is told the log changed.</summary>
        private string Job(string type, int pages, string account)
        {
            string configuration;
            lock (_gate) configuration = _accountingConfiguration;
            var start = configuration.IndexOf("<ServerURL>", StringComparison.Ordinal);
            var server = start < 0 ? null : configuration.Substring(start + 11, configuration.IndexOf("</ServerURL>", start, StringComparison.Ordinal) - start - 11);
            var approval = "";
            if (type == "copy" && !string.IsNullOrEmpty(server) && configuration.Contains("<CopyJob>PreAuth</CopyJob>"))
            {
                var payload = new XElement("JobApprovalRequestPayload", new XElement("JobType", type), new XElement("JobOriginatingUserName", "jdoe"),
                    new XElement("AcctInfo", new XElement("AcctID", account)));
                var request = new XElement(JobLimits + "JobApprovalRequest", new XElement(JobLimits + "JobLimitsDeviceClientSchema_JobApprovalRequestPayload", payload.ToString(SaveOptions.DisableFormatting)));
                approval = "JobApproval -> " + Post(server, "http://xml.namespaces.xerox.com/enterprise/JobLimitsDeviceClient/1/JobApproval", request, out var answer);
                var proceed = Payload(answer, "JobLimitsDeviceClientSchema_JobApprovalResponsePayload")?.Element("ProceedState")?.Value;
                approval += " (" + (proceed ?? "no answer") + "); ";
                if (proceed != "Release")
                {
                    return "xerox " + type + " job not released: " + approval;
                }
            }
            lock (_gate)
            {
                var id = ++_jobs;
                var fields = new List<string>
                {
                    "job-identifier = " + id, "job-owner = jdoe", "job-name = job" + id, "job-type = " + type, "jba-completed-reasons = completed-successfully",
                    "XRX_ACCTID = " + account
                };
                fields.Add(type == "copy" ? "jba-media-block-1 = plain,x,210x297," + pages + ",0," + pages + ",0" : "jba-image-block-1 = 210x297," + pages);
                _unread.Add("\"" + type + ":" + id + "\"\r\n" + string.Join("\r\n", fields) + "\r\n");
            }
            if (string.IsNullOrEmpty(server))
            {
                return "xerox " + type + " job recorded; no job-limits server is configured to tell";
            }
            var body = new XElement(JobLimits + "VoidRequest");
            return "xerox " + type + " job " + approval + "recorded; AccountingLogChange -> " + Post(server, "http://xml.namespaces.xerox.com/enterprise/JobLimitsDeviceClient/1/AccountingLogChange", body, out _);
        }

        /// <summary>The XML payload a SOAP answer carries as text in the named element.</summary>
        private static XElement Payload(string answer, string element)
        {
            try
            {
                var text = XElement.Parse(answer).Descendants().FirstOrDefault(e => e.Name.LocalName == element)?.Value;
                return string.IsNullOrEmpty(text) ? null : XElement.Parse(text);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>A card at the convenience-authentication reader: the device asks the authentication server the
        /// site set (its server path) which interface version it serves.</summary>
        private string Card(string card)
        {
            var server = _snmp.Get(ConvAuthServerPathOid);
            var enabled = _snmp.Get(ConvAuthEnabledOid);
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(enabled) || enabled == "none" || enabled == "2")
            {
                return "xerox: convenience authentication is not set up; the card is ignored";
            }
            var body = new XElement(SmartAuth + "GetInterfaceVersion", new XElement(SmartAuth + "GetInterfaceVersionRequest"));
            var result = Post(server, SmartAuth.NamespaceName + "/GetInterfaceVersion", body, out var answer);
            var version = answer == null ? null : XElement.Parse(answer).Descendants().FirstOrDefault(e => e.Name.LocalName == "MajorVersion")?.Parent;
            return "xerox card " + card + ": GetInterfaceVersion -> " + result + (version == null ? "" : " (version " + string.Join(".", version.Elements().Select(e => e.Value)) + ")");
        }

        private static string Post(string url, string action, XElement body, out string answerBody)
        {
            var envelope = new XElement(Soap.Soap11 + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.Soap11), new XElement(Soap.Soap11 + "Body", body));
            answerBody = null;
            try
            {
                var answer = Client.Post(url, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting), new Dictionary<string, string> { ["SOAPAction"] = "\"" + action + "\"" });
                answerBody = answer.Item1 < 300 ? answer.Item2 : null;
                return url + " answered " + answer.Item1 + (answer.Item1 < 300 ? "" : " " + HpPrinter.Short(answer.Item2));
            }
            catch (Exception e)
            {
                return url + " unreachable: " + e.Message;
            }
        }
    }
}
