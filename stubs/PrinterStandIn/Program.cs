// Stand-in for the printers the site serves (HP, Konica Minolta, Xerox, Solvimex): one console program that runs the devices named on its command line on 127.0.0.1 and acts for them when a person asks (a line on stdin, or POST /ask to the control port).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    public static class Program
    {
        private const string Usage =
            "PrinterStandIn.exe password=<admin password> [hp=<https port, 443>] [hp.callback=<port, 7627>] [km=<port, 50003>] [km.ssl=true|false] [km.solutionkey=<file>]\n" +
            "  [xerox=<https port, 443>] [xerox.http=<http port, 80>] [xerox.user=<admin, admin>] [snmp=<udp port, 161>] [snmp.user=<v3 user>] [solvimex=<output management port, 49630>] [solvimex.scan=<scanner port, 50083>] [solvimex.user=<admin, admin>]\n" +
            "  [control=<control port>] [cert=<pfx file> cert.password=<password>]\n" +
            "Asks (stdin line or POST /ask to the control port): hp ..., km ..., xerox ..., solvimex ...; '<device> help' lists them.";

        private static readonly Dictionary<string, Func<string[], string>> Devices = new Dictionary<string, Func<string[], string>>();

        public static int Main(string[] args)
        {
            var options = args.Select(a => a.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0].ToLowerInvariant(), p => p[1]);
            if (!options.TryGetValue("password", out var password) || options.Count < 2)
            {
                Console.WriteLine(Usage);
                return 2;
            }
            int Port(string key, int fallback) => options.TryGetValue(key, out var value) ? int.Parse(value) : fallback;
            // The devices' TLS certificate: one given (cert=<pfx>, cert.password=...) or one made now.
            var certificate = options.TryGetValue("cert", out var pfx)
                ? new System.Security.Cryptography.X509Certificates.X509Certificate2(pfx, options.TryGetValue("cert.password", out var pfxPassword) ? pfxPassword : "")
                : DeviceCertificate.Create("127.0.0.1");
            Console.WriteLine("device certificate " + certificate.Subject + ", thumbprint " + certificate.Thumbprint);
            // One SNMP agent answers for the devices at 127.0.0.1 (the site asks UDP 161 of the device's address).
            SnmpAgent snmp = null;
            if (options.ContainsKey("km") || options.ContainsKey("xerox") || options.ContainsKey("snmp"))
            {
                snmp = new SnmpAgent(Port("snmp", 161), "public", "private", options.TryGetValue("snmp.user", out var snmpUser) ? snmpUser : "admin");
                Console.WriteLine("SNMP: udp 127.0.0.1:" + snmp.Port + " (communities public/private, v3 user " + snmp.User + ")");
            }

            if (options.ContainsKey("hp"))
            {
                var hp = new HpPrinter(password, Port("hp", 443), Port("hp.callback", 7627), certificate);
                Devices["hp"] = hp.Ask;
                Console.WriteLine("HP: OXPd at " + hp.Oxpd.Url() + "/hp/device/webservices/OXPd/DiscoveryTree, callback operations at " + hp.Callback.Url());
            }
            if (options.ContainsKey("km"))
            {
                options.TryGetValue("km.solutionkey", out var keyFile);
                var ssl = options.TryGetValue("km.ssl", out var useSsl) && useSsl == "true";
                var km = new KmPrinter(password, Port("km", 50003), ssl ? certificate : null, keyFile == null ? null : BitConverter.ToString(System.IO.File.ReadAllBytes(keyFile)).Replace("-", ""));
                Devices["km"] = km.Ask;
                // Host resources: the device's memory in KB (the site reads it for the extended memory check).
                snmp.SetInteger("1.3.6.1.2.1.25.2.2.0", 4194304);
                Console.WriteLine("KM: OpenAPI at " + km.Server.Url() + " (POST /OpenAPI/DeviceDescription, POST / for AppReqExt messages, PUT /contents/)");
            }
            if (options.ContainsKey("solvimex"))
            {
                var solvimex = new SolvimexPrinter(options.TryGetValue("solvimex.user", out var user) ? user : "admin", password,
                    Port("solvimex", 49630), Port("solvimex.scan", 50083), certificate);
                Devices["solvimex"] = solvimex.Ask;
                Console.WriteLine("Solvimex: output management at " + solvimex.OutputManagement.Url() + "/OutputManagementService/, scanner at " + solvimex.Scanner.Url() + "/ScannerService/");
            }
            if (options.ContainsKey("xerox"))
            {
                var xerox = new XeroxPrinter(options.TryGetValue("xerox.user", out var xeroxUser) ? xeroxUser : "admin", password,
                    Port("xerox", 443), Port("xerox.http", 80), certificate, snmp);
                xerox.SeedSnmp();
                Devices["xerox"] = xerox.Ask;
                Console.WriteLine("Xerox: web services at " + xerox.Https.Url() + " (and " + xerox.Http.Url() + "), accounting log at " + xerox.Https.Url() + "/acct/");
            }
            var ready = "printer stand-in ready";
            if (options.TryGetValue("control", out var control))
            {
                var server = new HttpServer("control", int.Parse(control), null, request =>
                    request.Method == "POST" && request.Path == "/ask" ? HttpResponse.Of(200, "text/plain", Ask(request.Text.Trim())) : null);
                ready += ", control at " + server.Url() + "/ask";
            }
            Console.WriteLine(ready);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                {
                    Console.WriteLine(Ask(line.Trim()));
                }
            }
            // With no console input (started in the background) the devices keep serving.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static string Ask(string line)
        {
            var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || !Devices.TryGetValue(words[0].ToLowerInvariant(), out var device))
            {
                return "devices: " + string.Join(", ", Devices.Keys);
            }
            try
            {
                return device(words.Skip(1).ToArray());
            }
            catch (Exception e)
            {
                return words[0] + ": " + e.Message;
            }
        }
    }
}
