// Stand-in for the secure-print cloud services the site calls (Configuration/Communication.json) and Microsoft Graph: one console program on 127.0.0.1, answering from the seed data in data.json.
//
// Start (after building it): mono stubs/CloudServices/bin/Debug/net48/CloudServices.exe [options]
//   --data FILE              seed data (default: data.json beside the exe)
//   --communication FILE     take the service ports from a Communication.json (e.g. the one a try wrote)
//   --slot N                 the ports of Behind.Slot(N): Base = 5000+100N, services Base+1..Base+8, Graph Base+9
//   --base-port B            services B+1..B+8, Graph B+9
//   --graph-port P           Graph port (default 4338; the site's setting MPSCLIENTMFP_GRAPH_BASEURL=http://127.0.0.1:P/v1.0)
//   --customer-key FILE      key file (RSA key XML) of the first customer's registration key; only its public part is
//                            used, and it is read at every check, so it may be written after the start
// Default ports are the shipped Communication.json's: 4330 CloudConnector (ws), 4331 IdentityAuthority,
// 4332 SecurePrinterApi, 4333 LoginApi, 4334 SecurePrintDashboardApi, 4335 MfpClientAuthentication,
// 4336 TelemetryService, 4337 FeatureFlags; 4338 Graph (base path /v1.0).
//
// Commands (a line on its input, or the same line POSTed as the body of /standin/command on any of its HTTP ports;
// the answer is printed and returned):
//   install|uninstall|validate|ping ASSET   JSON-RPC command to the connected site of the asset's customer (080)
//   settings-changed [CUSTOMER]             NotifySettingsChanged to every connected site of the customer
//   sessions                                connected sites (routing keys and client info)
//   asset-token ASSET                       a device attestation token for the asset (also: grant
//                                           urn:mps:oauth:grant-type:secure-asset-token at {IdentityAuthority}connect/token)
//   approve USERCODE USER | deny USERCODE   the user's answer to a QR (device authorization) sign-in
//   failover Disabled|Dynamic|Forced        the environment's secure-print failover mode
//   telemetry | workflows | devices | user CUSTOMER USER   what was received / devices' install state / a user's
//                                           balance, payment, jobs and registered cards
// It makes no registration key: client registration (CK_RSA) is checked against the customer's public key, and
// refused while none is known; the connector handshake is checked against it when one is known.
// Seed data (data.json): customer 7f1c2a4e-52a1-4c55-9d1e-3c5b8e0a1d22 (the tries' customer), its settings, themes,
// cost centres, flags, SharePoint sites, seven devices (HP, Konica Minolta, Xerox, Ricoh, Solvimex; Canon and Lexmark at the EWS
// stand-ins' ports 4340 and 4341) and four users (ann, bob, carl, visitor) with password, PIN, cards, balance, cost
// centres, denied functions and print jobs. State changes (releases, charges, cards) stay in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServices
{
    public static class Program
    {
        public static readonly string[] ServiceNames = { "CloudConnector", "IdentityAuthority", "SecurePrinterApi", "LoginApi", "SecurePrintDashboardApi", "MfpClientAuthentication", "TelemetryService", "FeatureFlags" };
        public static Seed State;
        public static readonly Dictionary<int, string> Services = new Dictionary<int, string>();
        public static Connector Connector;
        /// <summary>The identity service's root issuer, as the site's attestation check knows it.</summary>
        public static string IdentityIssuer;

        public static int Main(string[] args)
        {
            string Arg(string name) { int i = Array.IndexOf(args, name); return i >= 0 && i + 1 < args.Length ? args[i + 1] : null; }
            var here = AppDomain.CurrentDomain.BaseDirectory;
            State = Seed.Load(Arg("--data") ?? Path.Combine(here, "data.json"));
            if (Arg("--customer-key") != null) State.Customers[0].PublicKeyFile = Path.GetFullPath(Arg("--customer-key"));

            var ports = Enumerable.Range(0, 8).ToDictionary(i => ServiceNames[i], i => 4330 + i);
            int graphPort = 4338;
            var basePort = Arg("--slot") != null ? 5000 + 100 * int.Parse(Arg("--slot")) : Arg("--base-port") != null ? int.Parse(Arg("--base-port")) : (int?)null;
            if (basePort.HasValue)
            {
                for (int i = 0; i < 8; i++) ports[ServiceNames[i]] = basePort.Value + 1 + i;
                graphPort = basePort.Value + 9;
            }
            if (Arg("--communication") != null)
            {
                var services = (JObject)JObject.Parse(File.ReadAllText(Arg("--communication")))["Services"];
                foreach (var name in ServiceNames) ports[name] = new Uri((string)services[name]["Endpoint"]).Port;
            }
            if (Arg("--graph-port") != null) graphPort = int.Parse(Arg("--graph-port"));

            var listener = new HttpListener();
            foreach (var name in ServiceNames.Skip(1))
            {
                Services[ports[name]] = name;
                listener.Prefixes.Add($"http://127.0.0.1:{ports[name]}/");
            }
            Services[graphPort] = "Graph";
            listener.Prefixes.Add($"http://127.0.0.1:{graphPort}/");
            listener.Start();
            new Thread(() => { while (true) { var ctx = listener.GetContext(); ThreadPool.QueueUserWorkItem(_ => Serve(ctx)); } }) { IsBackground = true }.Start();

            IdentityIssuer = $"http://127.0.0.1:{ports["IdentityAuthority"]}";
            Connector = new Connector(State);
            Connector.Start(ports["CloudConnector"]);
            foreach (var name in ServiceNames) Console.WriteLine($"{name}: {(name == "CloudConnector" ? "ws" : "http")}://127.0.0.1:{ports[name]}/");
            Console.WriteLine($"Graph: http://127.0.0.1:{graphPort}/v1.0");
            Console.WriteLine($"ready: {State.Customers.Count} customer(s), {State.Customers.Sum(c => c.Users.Count)} user(s), {State.Customers.Sum(c => c.Devices.Count)} device(s); type 'help' for commands");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0) Console.WriteLine(Commands.Run(line));
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Serve(HttpListenerContext ctx)
        {
            Resp resp;
            var req = new Req(ctx, Services.TryGetValue(ctx.Request.Url.Port, out var service) ? service : "");
            try
            {
                if (req.Path.StartsWith("/standin/"))
                {
                    resp = req.Path == "/standin/command" && req.Method == "POST" ? Resp.Text(Commands.Run(req.Text)) : Resp.Status(404);
                }
                else
                {
                    lock (State)
                    {
                        switch (service)
                        {
                            case "IdentityAuthority":
                            case "LoginApi": resp = Identity.Handle(req); break;
                            case "SecurePrinterApi": resp = PrinterApi.Handle(req); break;
                            case "SecurePrintDashboardApi": resp = SmallServices.Dashboard(req); break;
                            case "TelemetryService": resp = SmallServices.Telemetry(req); break;
                            case "FeatureFlags": resp = SmallServices.Flags(req); break;
                            case "Graph": resp = Graph.Handle(req); break;
                            default: resp = null; break;
                        }
                    }
                }
                resp = resp ?? Resp.Status(404);
            }
            catch (Exception e)
            {
                resp = Resp.Json(new { error = "server_error", error_description = e.Message }, 500);
            }

            Console.WriteLine($"{service} {req.Method} {ctx.Request.Url.PathAndQuery} -> {resp.Code}");
            try
            {
                ctx.Response.StatusCode = resp.Code;
                foreach (var h in resp.Headers) ctx.Response.Headers[h.Key] = h.Value;
                var bytes = Encoding.UTF8.GetBytes(resp.Body ?? "");
                if (bytes.Length > 0) ctx.Response.ContentType = resp.ContentType;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("answer not sent: " + e.Message);
            }
        }
    }

    /// <summary>One request: its service, method, path (and unescaped segments), query and body.</summary>
    public class Req
    {
        public Req(HttpListenerContext ctx, string service)
        {
            Raw = ctx.Request;
            Service = service;
            Method = Raw.HttpMethod.ToUpperInvariant();
            Path = Raw.Url.AbsolutePath;
            Seg = Path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            Query = HttpUtility.ParseQueryString(Raw.Url.Query);
            using (var ms = new MemoryStream())
            {
                Raw.InputStream.CopyTo(ms);
                Body = ms.ToArray();
            }
            Text = Encoding.UTF8.GetString(Body);
        }

        public readonly HttpListenerRequest Raw;
        public readonly string Service, Method, Path, Text;
        public readonly string[] Seg;
        public readonly NameValueCollection Query;
        public readonly byte[] Body;

        public NameValueCollection Form => HttpUtility.ParseQueryString(Text);
        public JObject Json => Text.Trim().Length == 0 ? new JObject() : JObject.Parse(Text);
        public T Read<T>() => JsonConvert.DeserializeObject<T>(Text);
        public string Authorization => Raw.Headers["Authorization"];
        public string Bearer => Authorization != null && Authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? Authorization.Substring(7).Trim() : null;

        /// <summary>The authority the caller addressed (scheme, host and port), to name this service back to it.</summary>
        public string Authority => "http://" + (Raw.Headers["Host"] ?? Raw.Url.Authority);

        public bool Is(string method, params string[] path) =>
            Method == method && Seg.Length == path.Length && path.Select((p, i) => p == "*" || string.Equals(p, Seg[i], StringComparison.OrdinalIgnoreCase)).All(b => b);
    }

    public class Resp
    {
        public int Code = 200;
        public string Body = "";
        public string ContentType = "application/json; charset=utf-8";
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static Resp Json(object value, int code = 200) =>
            new Resp { Code = code, Body = value is JToken token ? token.ToString(Formatting.None) : JsonConvert.SerializeObject(value) };

        public static Resp Text(string text, int code = 200) => new Resp { Code = code, Body = text, ContentType = "text/plain; charset=utf-8" };

        public static Resp Status(int code) => new Resp { Code = code };
    }
}
