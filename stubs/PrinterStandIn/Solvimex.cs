// Stand-in for a Solvimex printer: its output-management SOAP service (admin login, certificates, URL and home-button registration, MDS mode and panel login, event subscriptions) and WS-Scan scanner service over TLS, and, when a person asks, the events it posts to the subscribed receivers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;

namespace PrinterStandIn
{
    public sealed class SolvimexPrinter
    {
        private static readonly XNamespace Om = "http://www.dalmevo.co.jp/OutputManagementService";
        private static readonly XNamespace Events = "http://www.dalmevo.co.jp/e-STUDIO/EventService";
        private static readonly XNamespace Scan = "http://schemas.microsoft.com/windows/2006/08/wdp/scan";
        private static readonly XNamespace Wse = "http://schemas.xmlsoap.org/ws/2004/08/eventing";
        private static readonly XNamespace Wsa = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        private static readonly XNamespace Xop = "http://www.w3.org/2004/08/xop/include";
        private const string Serial = "SVX-STANDIN-0001";
        private readonly string _user;
        private readonly string _password;
        private readonly object _gate = new object();

        // What the site set up on the device.
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly Dictionary<string, byte[]> _caCertificates = new Dictionary<string, byte[]>();
        private readonly List<XElement> _urls = new List<XElement>();
        private readonly Dictionary<string, List<XElement>> _buttons = new Dictionary<string, List<XElement>>();
        private readonly List<Tuple<int, string>> _icons = new List<Tuple<int, string>>();
        private readonly Dictionary<string, HashSet<string>> _userEvents = new Dictionary<string, HashSet<string>>();
        private readonly Dictionary<string, HashSet<string>> _logEvents = new Dictionary<string, HashSet<string>>();
        private readonly List<string> _scanSubscriptions = new List<string>();
        // Scan jobs: token and the images not yet retrieved.
        private readonly Dictionary<int, Tuple<string, List<byte[]>>> _jobs = new Dictionary<int, Tuple<string, List<byte[]>>>();
        private string _bootUpUrl;
        private string _ewbUrl;
        private bool _mds;
        private string _panelUser;
        private string _screen = "Home";
        private int _nextIcon = 1;
        private int _nextJob = 1;
        private int _nextLog = 1;

        public SolvimexPrinter(string user, string password, int port, int scannerPort, X509Certificate2 certificate)
        {
            _user = user;
            _password = password;
            // The panel's own buttons.
            _buttons["Home"] = new List<XElement> { Button(1, 0, "Copy", "", "local://copy"), Button(2, 0, "Scan", "", "local://scan") };
            OutputManagement = new HttpServer("solvimex", port, certificate, ServeOutputManagement);
            Scanner = new HttpServer("solvimex", scannerPort, certificate, ServeScanner);
        }

        public HttpServer OutputManagement { get; }
        public HttpServer Scanner { get; }

        private static XElement Button(int id, int icon, string name1, string name2, string url) =>
            new XElement("abstractHomeButtonType", new XAttribute(Soap.Xsi + "type", "uRLHomeButtonType"), new XElement("ButtonID", id), new XElement("IconID", icon),
                new XElement("Name1", name1), new XElement("Name2", name2), new XElement("URL", url), new XElement("EWBWarning", "false"));

        private HttpResponse ServeOutputManagement(HttpRequest request)
        {
            if (request.Method != "POST")
            {
                return null;
            }
            var soap = Soap.EnvelopeNamespace(request);
            var operation = Soap.Operation(request);
            var name = operation.Name.LocalName;
            var token = Soap.Header(request, "SessionToken")?.Value;
            XElement answer;
            lock (_gate)
            {
                if (name == "login")
                {
                    if (Soap.Value(operation, "LoginName") != _user || Soap.Value(operation, "Password") != _password)
                    {
                        Log.Line("solvimex", "login refused: wrong administrator name or password");
                        return Soap.Fault("Authentication failed: the user name or password is incorrect.", soap);
                    }
                    var session = Guid.NewGuid().ToString("N");
                    _tokens.Add(session);
                    Log.Line("solvimex", "login");
                    return Soap.Answer(new XElement(Om + "loginResponse", new XElement(Om + "Token", new XElement(Om + "Token", session))), soap);
                }
                if (name == "logoutMDS")
                {
                    _panelUser = null;
                    Log.Line("solvimex", "logoutMDS (panel user logged out)");
                    return Soap.Answer(Result("logoutMDS", true), soap);
                }
                if (token == null || !_tokens.Contains(token))
                {
                    Log.Line("solvimex", name + " refused: no administrator session");
                    return Soap.Fault("Invalid session token.", soap);
                }
                try
                {
                    answer = Run(name, operation, token);
                }
                catch (DeviceRefusal refusal)
                {
                    Log.Line("solvimex", name + " refused: " + refusal.Message);
                    return Soap.Fault(refusal.Message, soap);
                }
            }
            Log.Line("solvimex", name);
            return Soap.Answer(Soap.InNamespace(answer, Om), soap);
        }

        private sealed class DeviceRefusal : Exception
        {
            public DeviceRefusal(string message) : base(message) { }
        }

        private static XElement Result(string operation, bool success) =>
            new XElement(Om + (operation + "Response"), new XElement(Om + "Result", success ? "OperationSucceeded" : "OperationFailed"));

        private static IEnumerable<string> Values(XElement element, string name) =>
            element.Descendants().Where(e => e.Name.LocalName == name).Select(e => e.Value);

        private XElement Run(string name, XElement operation, string token)
        {
            var response = new XElement(name + "Response");
            switch (name)
            {
                case "logout":
                    _tokens.Remove(token);
                    return Result(name, true);
                case "getBasicDeviceInfo":
                    response.Add(new XElement("BasicInfo", new XElement("MFPSerialNumber", Serial)));
                    return response;
                case "getCertificateSetting":
                    response.Add(new XElement("CertificateSetting", new XElement("CACertList", _caCertificates.Keys.Select(k => new XElement("FileName", k)))));
                    return response;
                case "importCertificate":
                    var data = Convert.FromBase64String(Soap.Value(operation, "Data") ?? "");
                    try { new X509Certificate2(data); }
                    catch (Exception) { throw new DeviceRefusal("The certificate could not be read."); }
                    _caCertificates[Soap.Value(operation, "FileName") ?? ""] = data;
                    return Result(name, true);
                case "deleteCertificate":
                    return Result(name, _caCertificates.Remove(Soap.Value(operation, "FileName") ?? ""));
                case "getApplicationEnvironmentSetting":
                    response.Add(new XElement("ApplicationEnvironmentSetting", new XAttribute(Soap.Xsi + "type", "eWBEnvironmentSettingType"),
                        _urls.Count == 0 ? null : new XElement("URLList", _urls.Select(u => new XElement(u))),
                        _bootUpUrl == null ? null : new XElement("MDS", new XElement("BootUpURL", _bootUpUrl))));
                    return response;
                case "setApplicationEnvironmentSetting":
                    var setting = operation.Descendants().First(e => e.Name.LocalName == "ApplicationEnvironmentSetting");
                    var list = setting.Elements().FirstOrDefault(e => e.Name.LocalName == "URLList");
                    if (list != null)
                    {
                        // An application whose address is cleared is removed, and with it the home buttons and the start-up URL that open it.
                        var given = list.Elements().Select(u => new XElement("uRLSettingType", Soap.Plain(u).Nodes())).ToList();
                        foreach (var cleared in given.Where(u => string.IsNullOrEmpty((string)u.Element("Address"))))
                        {
                            var address = (string)_urls.FirstOrDefault(u => (string)u.Element("Name") == (string)cleared.Element("Name"))?.Element("Address");
                            if (string.IsNullOrEmpty(address)) continue;
                            foreach (var target in _buttons.Values) target.RemoveAll(b => (string)b.Element("URL") == address);
                            if (_bootUpUrl == address) _bootUpUrl = null;
                        }
                        _urls.Clear();
                        _urls.AddRange(given.Where(u => !string.IsNullOrEmpty((string)u.Element("Address"))));
                    }
                    var mds = setting.Elements().FirstOrDefault(e => e.Name.LocalName == "MDS");
                    if (mds != null)
                    {
                        _bootUpUrl = Soap.Value(mds, "BootUpURL");
                    }
                    return Result(name, true);
                case "getHomeButton":
                    response.Add(new XElement("HomeButtonList", Buttons(Soap.Value(operation, "Target")).Select(b => new XElement(b))));
                    return response;
                case "setHomeButton":
                    var buttons = Buttons(Soap.Value(operation, "Target"));
                    foreach (var button in operation.Descendants().Where(e => e.Name.LocalName == "abstractHomeButtonType"))
                    {
                        var plain = Soap.Plain(button);
                        buttons.RemoveAll(b => (string)b.Element("ButtonID") == (string)plain.Element("ButtonID"));
                        buttons.Add(new XElement("abstractHomeButtonType", new XAttribute(Soap.Xsi + "type", "uRLHomeButtonType"), plain.Elements()));
                    }
                    return Result(name, true);
                case "getHomeScreenFileList":
                    response.Add(new XElement("FileList", _icons.Select(i => new XElement("imageFileType", new XElement("ImageID", i.Item1), new XElement("FileName", i.Item2)))));
                    return response;
                case "importHomeScreenFile":
                    _icons.Add(Tuple.Create(_nextIcon++, Soap.Value(operation, "FileName")));
                    return Result(name, true);
                case "deleteHomeScreenFile":
                    return Result(name, _icons.RemoveAll(i => i.Item1.ToString() == Soap.Value(operation, "ImageID")) > 0);
                case "setMDSSetting":
                    _mds = Soap.Value(operation, "Enable") == "true";
                    return Result(name, true);
                case "getMDSSetting":
                    response.Add(new XElement("MDSSetting", new XElement("Enable", _mds ? "true" : "false")));
                    return response;
                case "loginMDSToken":
                    if (!_mds)
                    {
                        throw new DeviceRefusal("MDS mode is disabled.");
                    }
                    _panelUser = Soap.Value(operation, "Name");
                    response.Add(new XElement("Response", new XElement("Result", "OperationSucceeded")));
                    return response;
                case "selectScreen":
                    _screen = Soap.Value(operation, "ScreenType");
                    return Result(name, true);
                case "changeEWBURL":
                    _ewbUrl = Soap.Value(operation, "URL");
                    return Result(name, true);
                case "requestPowerControl":
                    return Result(name, true);
                case "subscribeUserEvent":
                case "subscribeLogEvent":
                    var subscriptions = name == "subscribeUserEvent" ? _userEvents : _logEvents;
                    foreach (var address in Values(operation, "Address"))
                    {
                        if (!subscriptions.TryGetValue(address, out var events)) subscriptions[address] = events = new HashSet<string>();
                        events.UnionWith(Values(operation, "EventName"));
                    }
                    return Result(name, true);
                case "unsubscribeUserEvent":
                case "unsubscribeLogEvent":
                    var removing = name == "unsubscribeUserEvent" ? _userEvents : _logEvents;
                    // An address that was not subscribed gets no events either: done.
                    foreach (var address in Values(operation, "Address")) removing.Remove(address);
                    return Result(name, true);
                case "getAllUserEventSubscriptionInfo":
                case "getAllLogEventSubscriptionInfo":
                    var all = name == "getAllUserEventSubscriptionInfo" ? _userEvents : _logEvents;
                    response.Add(all.Keys.Select(a => new XElement("Item", new XElement("SubscriptionInfo", new XElement("AddressList", new XElement("Address", a))))));
                    return response;
                case "getNetworkSetting":
                    return response;
                case "setNetworkSetting":
                    return Result(name, true);
            }
            throw new DeviceRefusal("Operation not supported: " + name);
        }

        private List<XElement> Buttons(string target)
        {
            target = target ?? "Home";
            if (!_buttons.TryGetValue(target, out var list)) _buttons[target] = list = new List<XElement> { Button(1, 0, "Copy", "", "local://copy") };
            return list;
        }

        // WS-Scan (SOAP 1.2, WS-Addressing 2004/08; plain or MTOM-packaged requests, MTOM answers).
        private HttpResponse ServeScanner(HttpRequest request)
        {
            if (request.Method != "POST")
            {
                return null;
            }
            var text = request.Text;
            var start = text.IndexOf("<", text.IndexOf("Envelope", StringComparison.Ordinal) - 20 < 0 ? 0 : text.IndexOf("Envelope", StringComparison.Ordinal) - 20, StringComparison.Ordinal);
            var end = text.LastIndexOf("Envelope>", StringComparison.Ordinal) + "Envelope>".Length;
            var envelope = XDocument.Parse(text.Substring(start, end - start));
            var soap = envelope.Root.Name.Namespace;
            var body = envelope.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
            var messageId = envelope.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Header")?.Elements().FirstOrDefault(e => e.Name.LocalName == "MessageID")?.Value;
            XElement answer;
            string action;
            string fault = null;
            byte[] image = null;
            lock (_gate)
            {
                switch (body.Name.LocalName)
                {
                    case "GetScannerElementsRequest":
                        action = Scan.NamespaceName + "/GetScannerElementsResponse";
                        answer = new XElement(Scan + "GetScannerElementsResponse", new XElement(Scan + "ScannerElements",
                            Values(body, "Name").Select(n => new XElement(Scan + "ElementData", new XAttribute("Name", n), new XAttribute("Valid", "true"), ScannerElement(n)))));
                        break;
                    case "ValidateScanTicketRequest":
                        action = Scan.NamespaceName + "/ValidateScanTicketResponse";
                        var valid = Valid(body.Descendants().First(e => e.Name.LocalName == "DocumentParameters"), out var validTicket);
                        answer = new XElement(Scan + "ValidateScanTicketResponse", new XElement(Scan + "ValidationInfo", new XElement(Scan + "ValidTicket", validTicket ? "true" : "false"),
                            validTicket ? null : new XElement(Scan + "ValidScanTicket", new XElement(Scan + "DocumentParameters", valid.Nodes()))));
                        break;
                    case "CreateScanJobRequest":
                        action = Scan.NamespaceName + "/CreateScanJobResponse";
                        // The job scans with the settings the device can use (WS-Scan's final parameters): the ticket's, or the nearest it offers.
                        var final = Valid(body.Descendants().First(e => e.Name.LocalName == "DocumentParameters"), out _);
                        var job = _nextJob++;
                        var images = ScannedImages(job, final, out var pixels, out var lines, out var bytesPerLine);
                        _jobs[job] = Tuple.Create("job-" + job, images);
                        answer = new XElement(Scan + "CreateScanJobResponse", new XElement(Scan + "JobId", job), new XElement(Scan + "JobToken", "job-" + job),
                            new XElement(Scan + "ImageInformation", new XElement(Scan + "MediaFrontImageInfo", new XElement(Scan + "PixelsPerLine", pixels), new XElement(Scan + "NumberOfLines", lines), new XElement(Scan + "BytesPerLine", bytesPerLine))),
                            new XElement(Scan + "DocumentFinalParameters", final.Nodes()));
                        break;
                    case "RetrieveImageRequest":
                        // One image per request; when none is left the job ends with the fault that says so.
                        action = Scan.NamespaceName + "/RetrieveImageResponse";
                        int.TryParse(Soap.Value(body, "JobId"), out var id);
                        if (!_jobs.TryGetValue(id, out var scanJob))
                        {
                            fault = "ClientErrorJobIdNotFound";
                            answer = ScanFault(soap, fault, "No scan job " + id + ".");
                        }
                        else if (Soap.Value(body, "JobToken") != scanJob.Item1)
                        {
                            fault = "ClientErrorInvalidJobToken";
                            answer = ScanFault(soap, fault, "The job token does not match job " + id + ".");
                        }
                        else if (scanJob.Item2.Count == 0)
                        {
                            _jobs.Remove(id);
                            fault = "ClientErrorNoImagesAvailable";
                            answer = ScanFault(soap, fault, "Job " + id + " has no more images.");
                        }
                        else
                        {
                            image = scanJob.Item2[0];
                            scanJob.Item2.RemoveAt(0);
                            answer = new XElement(Scan + "RetrieveImageResponse", new XElement(Scan + "ScanData", Convert.ToBase64String(image)));
                        }
                        break;
                    case "Subscribe":
                        action = Wse.NamespaceName + "/SubscribeResponse";
                        var notifyTo = body.Descendants().FirstOrDefault(e => e.Name.LocalName == "NotifyTo")?.Elements().FirstOrDefault(e => e.Name.LocalName == "Address")?.Value;
                        if (notifyTo != null) _scanSubscriptions.Add(notifyTo);
                        answer = new XElement(Wse + "SubscribeResponse", new XElement(Wse + "SubscriptionManager", new XElement(Wsa + "Address", Scanner.Url() + "/ScannerService/"),
                            new XElement(Wsa + "ReferenceProperties", new XElement(Wse + "Identifier", new XAttribute(XNamespace.Xmlns + "wse", Wse), "uuid:" + Guid.NewGuid()))), new XElement(Wse + "Expires", "PT1H"));
                        break;
                    case "Unsubscribe":
                        action = Wse.NamespaceName + "/UnsubscribeResponse";
                        answer = new XElement(Wse + "UnsubscribeResponse");
                        break;
                    default:
                        action = Wsa.NamespaceName + "/fault";
                        fault = "ClientErrorOperationNotSupported";
                        answer = ScanFault(soap, fault, "Operation not supported: " + body.Name.LocalName);
                        break;
                }
            }
            Log.Line("solvimex", "scanner: " + body.Name.LocalName + (fault == null ? "" : " -> " + fault) + (image == null ? "" : " (" + image.Length + " bytes)"));
            var headers = new List<XElement> { new XElement(Wsa + "Action", fault == null ? action : Wsa.NamespaceName + "/fault") };
            if (messageId != null) headers.Add(new XElement(Wsa + "RelatesTo", messageId));
            var contentType = request.Header("Content-Type") ?? "";
            var mtom = contentType.IndexOf("multipart/related", StringComparison.OrdinalIgnoreCase) >= 0;
            if (mtom && image != null)
            {
                // The image goes as an attachment the body refers to (XOP).
                var data = answer.Descendants(Scan + "ScanData").Single();
                data.RemoveNodes();
                data.Add(new XElement(Xop + "Include", new XAttribute(XNamespace.Xmlns + "xop", Xop), new XAttribute("href", "cid:image@standin")));
            }
            var reply = Soap.Answer(answer, soap, headers.ToArray());
            if (fault != null) reply.Status = 500;
            if (mtom)
            {
                // The request came MTOM-packaged: the answer (and its fault) goes back the same way.
                const string boundary = "uuid:standin-mime-boundary";
                var xml = Encoding.UTF8.GetString(reply.Body);
                var mime = new System.IO.MemoryStream();
                void Write(string text) { var bytes = Encoding.UTF8.GetBytes(text); mime.Write(bytes, 0, bytes.Length); }
                Write("--" + boundary + "\r\nContent-ID: <root.message@standin>\r\nContent-Transfer-Encoding: 8bit\r\nContent-Type: application/xop+xml;charset=utf-8;type=\"application/soap+xml\"\r\n\r\n" + xml + "\r\n");
                if (image != null)
                {
                    Write("--" + boundary + "\r\nContent-ID: <image@standin>\r\nContent-Transfer-Encoding: binary\r\nContent-Type: application/octet-stream\r\n\r\n");
                    mime.Write(image, 0, image.Length);
                    Write("\r\n");
                }
                Write("--" + boundary + "--\r\n");
                reply.Body = mime.ToArray();
                reply.ContentType = "multipart/related; type=\"application/xop+xml\"; start=\"<root.message@standin>\"; boundary=\"" + boundary + "\"; start-info=\"application/soap+xml\"";
            }
            return reply;
        }

        /// <summary>A WS-Scan fault: the subcode names what went wrong (the site ends an image loop on ClientErrorNoImagesAvailable).</summary>
        private static XElement ScanFault(XNamespace soap, string subcode, string reason) =>
            new XElement(soap + "Fault", new XElement(soap + "Code", new XElement(soap + "Value", "s:Sender"),
                    new XElement(soap + "Subcode", new XElement(soap + "Value", new XAttribute(XNamespace.Xmlns + "wscn", Scan), "wscn:" + subcode))),
                new XElement(soap + "Reason", new XElement(soap + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), reason)));

        private static XElement ScannerElement(string name)
        {
            if (name.EndsWith("DefaultScanTicket", StringComparison.Ordinal))
            {
                return new XElement(Scan + "DefaultScanTicket", new XElement(Scan + "DocumentParameters",
                    new XElement(Scan + "Format", "pdf-a"), new XElement(Scan + "InputSource", "ADF"),
                    new XElement(Scan + "InputSize", new XElement(Scan + "InputMediaSize", new XElement(Scan + "Width", 8268), new XElement(Scan + "Height", 11693))),
                    new XElement(Scan + "ContentType", "Auto"), new XElement(Scan + "Rotation", "0"),
                    new XElement(Scan + "MediaSides", new XElement(Scan + "MediaFront", new XElement(Scan + "ColorProcessing", "RGB24"),
                        new XElement(Scan + "Resolution", new XElement(Scan + "Width", 300), new XElement(Scan + "Height", 300))))));
            }
            if (name.EndsWith("ScannerConfiguration", StringComparison.Ordinal))
            {
                XElement Resolutions(string element, int[] offered) => new XElement(Scan + element,
                    new XElement(Scan + "Widths", offered.Select(r => new XElement(Scan + "Width", r))), new XElement(Scan + "Heights", offered.Select(r => new XElement(Scan + "Height", r))));
                XElement Side(string side) => new XElement(Scan + side, new XElement(Scan + "ADFColor", Colors.Select(c => new XElement(Scan + "ColorEntry", c))), Resolutions("ADFResolutions", FeederResolutions));
                return new XElement(Scan + "ScannerConfiguration",
                    new XElement(Scan + "DeviceSettings", new XElement(Scan + "FormatsSupported", Formats.Select(f => new XElement(Scan + "FormatValue", f))),
                        new XElement(Scan + "ContentTypesSupported", ContentTypes.Select(c => new XElement(Scan + "ContentTypeValue", c))),
                        new XElement(Scan + "RotationsSupported", Rotations.Select(r => new XElement(Scan + "RotationValue", r)))),
                    new XElement(Scan + "Platen", new XElement(Scan + "PlatenColor", Colors.Select(c => new XElement(Scan + "ColorEntry", c))), Resolutions("PlatenResolutions", PlatenResolutions)),
                    new XElement(Scan + "ADF", new XElement(Scan + "ADFSupportsDuplex", "true"), Side("ADFFront"), Side("ADFBack")));
            }
            return new XElement(Scan + "ScannerDescription", new XElement(Scan + "ScannerName", "Solvimex stand-in"));
        }

        // What the scanner offers (its ScannerConfiguration); tickets are checked against it.
        private static readonly string[] Formats = { "pdf-a", "jfif", "tiff-single-uncompressed" };
        private static readonly string[] ContentTypes = { "Auto", "Text", "Photo", "Mixed" };
        private static readonly string[] Rotations = { "0", "90", "180", "270" };
        private static readonly string[] InputSources = { "Platen", "ADF", "ADFDuplex" };
        private static readonly string[] Colors = { "RGB24", "Grayscale8", "BlackAndWhite1" };
        private static readonly int[] PlatenResolutions = { 150, 200, 300, 600 };
        private static readonly int[] FeederResolutions = { 150, 200, 300 };

        /// <summary>A ticket's document parameters as the device can scan them: each setting it does not offer replaced by
        /// the nearest resolution, or else the first value it offers; valid when nothing had to change.</summary>
        private static XElement Valid(XElement parameters, out bool valid)
        {
            var result = Soap.InNamespace(parameters, Scan);
            var changed = false;
            void Check(XElement element, string[] offered)
            {
                if (element != null && !offered.Contains(element.Value.Trim()))
                {
                    element.Value = offered[0];
                    changed = true;
                }
            }
            Check(result.Element(Scan + "Format"), Formats);
            Check(result.Element(Scan + "InputSource"), InputSources);
            Check(result.Element(Scan + "ContentType"), ContentTypes);
            Check(result.Element(Scan + "Rotation"), Rotations);
            var resolutions = (string)result.Element(Scan + "InputSource") == "Platen" ? PlatenResolutions : FeederResolutions;
            foreach (var side in result.Element(Scan + "MediaSides")?.Elements() ?? Enumerable.Empty<XElement>())
            {
                Check(side.Element(Scan + "ColorProcessing"), Colors);
                foreach (var length in side.Element(Scan + "Resolution")?.Elements() ?? Enumerable.Empty<XElement>())
                {
                    int.TryParse(length.Value, out var asked);
                    var nearest = resolutions.OrderBy(r => Math.Abs(r - asked)).First();
                    if (nearest != asked)
                    {
                        length.Value = nearest.ToString();
                        changed = true;
                    }
                }
            }
            valid = !changed;
            return result;
        }

        /// <summary>The images a job scans from one original (both sides when duplex), blank pages of the ticket's size
        /// (thousandths of an inch), resolution and colour: one PDF of all pages, or one image file per page.</summary>
        private static List<byte[]> ScannedImages(int job, XElement parameters, out int pixels, out int lines, out int bytesPerLine)
        {
            var size = parameters.Element(Scan + "InputSize")?.Element(Scan + "InputMediaSize");
            var front = parameters.Element(Scan + "MediaSides").Element(Scan + "MediaFront");
            var resolution = front.Element(Scan + "Resolution");
            var color = (string)front.Element(Scan + "ColorProcessing");
            int Length(string side, string dpi) => Math.Max(1, (int)((long)(int)size.Element(Scan + side) * (int)resolution.Element(Scan + dpi) / 1000));
            var width = pixels = Length("Width", "Width");
            var height = lines = Length("Height", "Height");
            var bits = color == "RGB24" ? 24 : color == "Grayscale8" ? 8 : 1;
            var perLine = bytesPerLine = (width * bits + 7) / 8;
            var pages = (string)parameters.Element(Scan + "InputSource") == "ADFDuplex" ? 2 : 1;
            var format = (string)parameters.Element(Scan + "Format");
            var text = Enumerable.Range(1, pages).Select(p => $"Solvimex stand-in scan, job {job}, page {p} of {pages}: {width} x {height} pixels, {color}").ToList();
            if (format == "pdf-a")
            {
                return new List<byte[]> { Pdf((int)size.Element(Scan + "Width") * 72 / 1000, (int)size.Element(Scan + "Height") * 72 / 1000, text) };
            }
            var dpi = (int)resolution.Element(Scan + "Width");
            return text.Select(t => format == "jfif" ? Jpeg(width, height, dpi, t) : Tiff(width, height, bits, perLine, dpi)).ToList();
        }

        private static byte[] Pdf(int width, int height, List<string> pageTexts)
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var kids = new List<string>();
            foreach (var text in pageTexts)
            {
                var content = "BT /F1 10 Tf 36 " + (height - 48) + " Td (" + text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj ET";
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count) + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static byte[] Jpeg(int width, int height, int dpi, string text)
        {
            using (var bitmap = new System.Drawing.Bitmap(width, height))
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            using (var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10))
            using (var file = new System.IO.MemoryStream())
            {
                bitmap.SetResolution(dpi, dpi);
                graphics.Clear(System.Drawing.Color.White);
                graphics.DrawString(text, font, System.Drawing.Brushes.Black, 10, 10);
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
                return file.ToArray();
            }
        }

        /// <summary>An uncompressed baseline TIFF of a white page: RGB, grey or bilevel by the bits per pixel.</summary>
        private static byte[] Tiff(int width, int height, int bits, int bytesPerLine, int dpi)
        {
            var pixels = new byte[bytesPerLine * height];
            if (bits > 1) for (var i = 0; i < pixels.Length; i++) pixels[i] = 0xFF; // bilevel is WhiteIsZero
            var samples = bits == 24 ? 3 : 1;
            var tags = new List<int[]>
            {
                new[] { 256, 4, width }, new[] { 257, 4, height }, new[] { 258, 3, bits == 24 ? 8 : bits }, new[] { 259, 3, 1 },
                new[] { 262, 3, bits == 24 ? 2 : bits == 8 ? 1 : 0 }, new[] { 273, 4, 0 }, new[] { 277, 3, samples }, new[] { 278, 4, height },
                new[] { 279, 4, pixels.Length }, new[] { 282, 5, 0 }, new[] { 283, 5, 0 }, new[] { 296, 3, 2 }
            };
            var ifd = 8;
            var extra = ifd + 2 + tags.Count * 12 + 4; // resolutions (two rationals), then the BitsPerSample triple, then the pixels
            var data = extra + 16 + 6;
            var tiff = new System.IO.BinaryWriter(new System.IO.MemoryStream());
            tiff.Write(new byte[] { 0x49, 0x49, 42, 0 });
            tiff.Write(ifd);
            tiff.Write((short)tags.Count);
            foreach (var tag in tags)
            {
                tiff.Write((short)tag[0]);
                tiff.Write((short)tag[1]);
                tiff.Write(tag[0] == 258 ? samples : 1);
                var value = tag[0] == 273 ? data : tag[0] == 282 ? extra : tag[0] == 283 ? extra + 8 : tag[0] == 258 && samples == 3 ? extra + 16 : tag[2];
                if (tag[1] == 3 && !(tag[0] == 258 && samples == 3)) { tiff.Write((short)value); tiff.Write((short)0); } else tiff.Write(value);
            }
            tiff.Write(0);
            tiff.Write(dpi); tiff.Write(1); tiff.Write(dpi); tiff.Write(1);
            tiff.Write((short)8); tiff.Write((short)8); tiff.Write((short)8);
            tiff.Write(pixels);
            return ((System.IO.MemoryStream)tiff.BaseStream).ToArray();
        }

        /// <summary>What the device does when a person asks it.</summary>
        public string Ask(string[] words)
        {
            switch (words.FirstOrDefault())
            {
                case "card":
                    return Notify("userEventNotification", "UserEvent", "CardReading", "CardReading",
                        new XElement(Events + "CardInformation", words.Length > 1 ? words[1] : "04A1B2C3"), _userEvents);
                case "logout":
                    return Notify("userEventNotification", "UserEvent", "LogOut", "LogOut", null, _userEvents);
                case "scanned":
                case "copied":
                    var pages = words.Length > 1 ? int.Parse(words[1]) : 1;
                    var scan = words[0] == "scanned";
                    var entry = scan
                        ? new XElement(Events + "ScanLogEntry", new XElement(Events + "Id", _nextLog++), new XElement(Events + "RegisteredTime", DateTime.UtcNow.ToString("o")),
                            new XElement(Events + "OriginalPages", pages), new XElement(Events + "ColorMode", "FullColor"), new XElement(Events + "DuplexMode", "Simplex"), new XElement(Events + "OriginalSize", "A4"))
                        : new XElement(Events + "CopyLogEntry", new XElement(Events + "Id", _nextLog++), new XElement(Events + "RegisteredTime", DateTime.UtcNow.ToString("o")),
                            new XElement(Events + "OriginalPages", pages), new XElement(Events + "PrintedPages", pages), new XElement(Events + "Sets", 1), new XElement(Events + "TotalPapers", pages),
                            new XElement(Events + "ColorMode", "Black"), new XElement(Events + "DuplexMode", "Simplex"), new XElement(Events + "PaperType", "Plain"), new XElement(Events + "PaperSize", "A4"), new XElement(Events + "CatchTray", "Tray1"));
                    var log = new XElement(Events + "Log", new XElement(Events + "OperationLog", new XElement(Events + "JobLog",
                        new XElement(Events + (scan ? "ScanLog" : "CopyLog"), entry))));
                    return Notify("logEventNotification", "LogEvent", scan ? "Scan" : "Print", scan ? "Scan" : "Print", log, _logEvents);
                case "state":
                    lock (_gate)
                    {
                        return "urls=" + string.Join(",", _urls.Select(u => (string)u.Element("Name") + "=" + (string)u.Element("Address"))) + " bootUp=" + _bootUpUrl
                            + " buttons=" + string.Join(",", _buttons.SelectMany(b => b.Value.Select(x => b.Key + ":" + (string)x.Element("Name1")))) + " icons=" + _icons.Count
                            + " certificates=" + string.Join(",", _caCertificates.Keys) + " mds=" + _mds + " panelUser=" + _panelUser + " screen=" + _screen + " ewb=" + _ewbUrl
                            + " userEvents=" + string.Join(",", _userEvents.Keys) + " logEvents=" + string.Join(",", _logEvents.Keys);
                    }
                default:
                    return "solvimex: card <card number> | logout | scanned <pages> | copied <pages> | state";
            }
        }

        /// <summary>A one-way event notification to every receiver subscribed to it.</summary>
        private string Notify(string operation, string eventElement, string eventName, string subscribedName, XElement content, Dictionary<string, HashSet<string>> subscriptions)
        {
            List<string> receivers;
            lock (_gate)
            {
                receivers = subscriptions.Where(s => s.Value.Contains(subscribedName)).Select(s => s.Key).ToList();
            }
            if (receivers.Count == 0)
            {
                return "solvimex: nobody subscribed to " + subscribedName;
            }
            var body = new XElement(Events + operation, new XElement(Events + eventElement, new XElement(Events + "Name", eventName), content));
            var envelope = new XElement(Soap.Soap11 + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap.Soap11), new XElement(Soap.Soap11 + "Body", body));
            var results = receivers.Select(url =>
            {
                try
                {
                    var answer = Client.Post(url, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting),
                        new Dictionary<string, string> { ["SOAPAction"] = "\"" + Events.NamespaceName + "/" + operation + "\"" });
                    return url + " answered " + answer.Item1 + (answer.Item1 < 300 ? "" : " " + HpPrinter.Short(answer.Item2));
                }
                catch (Exception e)
                {
                    return url + " unreachable: " + e.Message;
                }
            });
            return "solvimex " + operation + " " + eventName + ": " + string.Join("; ", results);
        }
    }
}
