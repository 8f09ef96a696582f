// Stand-in for the secure-print cloud services: the cloud connector end of the site's websocket (106 handshake, signature check) and the JSON-RPC commands a person sends through it (080 MessageDispatcher).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Evritro.Mps.JsonRpc;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using Newtonsoft.Json;

namespace CloudServices
{
    /// <summary>The JSON-RPC method the site hosts for the settings-changed notification.</summary>
    public interface ISettingsChangeWatcher
    {
        void NotifySettingsChanged();
    }

    public class Connector : IAuthorizationValidator
    {
        private const string RoutingGroup = "imfp-deployment-service";
        private readonly Seed _state;
        private WebSocketExchangeServer _server;

        public Connector(Seed state) => _state = state;

        public void Start(int port)
        {
            // The site's own JSON-RPC websocket server (106) answers the handshake: it asks "RoutingKeyPlease" and
            // takes "RoutingKey:...\n<authorization>\n<client info>", checked by ValidateAuthorization.
            _server = new WebSocketExchangeServer($"ws://127.0.0.1:{port}/", this);
            _server.SessionAdded += (s, e) => Console.WriteLine($"site connected: {e.Session.SessionId} {JsonConvert.SerializeObject(e.Session.Properties)}");
            _server.SessionRemoved += (s, e) => Console.WriteLine($"site disconnected: {e.Session.SessionId}");
            _server.Start();
        }

        /// <summary>The site signs the routing line with its registration key ("rsa-signature {customer}:{Base64
        /// SHA-1 PKCS#1 signature}"). Checked against the customer's public key when one is configured.</summary>
        public bool ValidateAuthorization(string auth, string tag)
        {
            var routingKey = tag.Substring("RoutingKey:".Length).Split('#');
            if (routingKey.Length < 3 || routingKey[1] != RoutingGroup || !Guid.TryParse(routingKey[0], out var customerId)) return false;
            Customer customer;
            lock (_state) customer = _state.Customer(customerId);
            if (customer == null) { Console.WriteLine($"refused connection of unknown customer {customerId}"); return false; }
            var key = customer.PublicKey(_state);
            if (key == null) { Console.WriteLine($"connection of {customerId} not checked: no key configured for the customer"); return true; }
            var parts = (auth ?? "").Split(new[] { ' ' }, 2);
            var credentials = parts.Length == 2 ? parts[1].Split(new[] { ':' }, 2) : new string[0];
            bool ok = false;
            if (parts[0] == "rsa-signature" && credentials.Length == 2 && credentials[0] == customerId.ToString())
            {
                try
                {
                    using (var rsa = new RSACryptoServiceProvider())
                    {
                        rsa.FromXmlString(key);
                        ok = rsa.VerifyData(Encoding.UTF8.GetBytes(tag), Convert.FromBase64String(credentials[1]), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
                    }
                }
                catch (FormatException) { }
            }
            Console.WriteLine(ok ? $"connection of {customerId} signed with its key" : $"refused connection of {customerId}: signature does not match its key");
            return ok;
        }

        private List<string> SessionsOf(Guid customerId) =>
            _server.ListSessions().Where(k => k.StartsWith(customerId + "#" + RoutingGroup + "#", StringComparison.OrdinalIgnoreCase)).ToList();

        public string Sessions() =>
            string.Join("\n", _server.ListSessionDetails().Select(s => $"{s.SessionId} since {s.StartTimeUtc:u} {JsonConvert.SerializeObject(s.Properties)}").DefaultIfEmpty("no site connected"));

        /// <summary>Sends Install, Uninstall, ValidateInstall or Ping for a device to a connected site of its customer
        /// and gives the site's synchronous answer; the outcome comes later to the provisioning callback.</summary>
        public string Send(string command, Guid assetId)
        {
            Customer customer;
            Device device;
            InstallData data;
            lock (_state)
            {
                customer = _state.CustomerOfDevice(assetId);
                device = customer?.Devices.First(d => d.Id == assetId);
                if (device == null) return $"no device {assetId} in the seed data";
                data = Install(customer, device);
            }
            var session = SessionsOf(customer.Id).FirstOrDefault();
            if (session == null) return $"no site of customer {customer.Id} is connected";
            var site = new JsonRpcClientChannel<ISecurePrinterSoftwareProvisioning>(_server, session, RouteSelection.Exact).GetChannel();
            var workflowId = Guid.NewGuid().ToString();
            object answer;
            switch (command)
            {
                case "install":
                    answer = site.Install(new InstallRequest { WorkflowId = workflowId, Callback = $"SecurePrinterProvisioning/installed/{workflowId}", ExecutionProgressCallback = $"SecurePrinterProvisioning/execution-progress/{workflowId}", Data = data });
                    break;
                case "uninstall":
                    answer = site.Uninstall(new UninstallRequest { WorkflowId = workflowId, Callback = $"SecurePrinterProvisioning/uninstalled/{workflowId}", Data = data });
                    break;
                case "validate":
                    answer = site.ValidateInstall(new ValidatedInstallRequest { WorkflowId = workflowId, Callback = $"SecurePrinterProvisioning/validated-install/{workflowId}", Data = data });
                    break;
                default:
                    answer = site.Ping(new PingRequest
                    {
                        WorkflowId = workflowId, Callback = $"SecurePrinterProvisioning/ping/{workflowId}",
                        Data = new PingData { Id = device.Id, Make = device.Make, Model = device.Model, NetworkAddress = device.NetworkAddress, IPv4Address = device.IPv4Address }
                    });
                    break;
            }
            return $"{command} {device.Make} {device.Model} at {device.NetworkAddress} (workflow {workflowId}) via {session}:\n{JsonConvert.SerializeObject(answer, Formatting.Indented)}";
        }

        /// <summary>The device's attestation token as its make's site code reads it: a Xerox device's is packed into its
        /// conv-auth path as hex (043 ConvAuthQueryParams), so it travels as the hex of the token's bytes.</summary>
        private string AssetToken(Customer customer, Device device)
        {
            var token = Tokens.Asset(_state, Program.IdentityIssuer, customer.Id, device.Id);
            return device.Make == "Xerox" ? BitConverter.ToString(Encoding.UTF8.GetBytes(token)).Replace("-", "") : token;
        }

        /// <summary>What the cloud sends to install a device: the device (with its attestation token), the
        /// customer's sign-in workflows, the device's administrator credentials and service addresses.</summary>
        private InstallData Install(Customer customer, Device device)
        {
            var settings = customer.SettingsFor(device.Id);
            bool Enabled(string name) => settings.SelectToken("userAuthenticationEnabled." + name)?.ToObject<bool>() == true;
            var workflows = new[] { ("card", Enabled("card")), ("user-pin", Enabled("pin")), ("user-password", Enabled("keyboard")) }.Where(w => w.Item2).Select(w => w.Item1).ToArray();
            return new InstallData
            {
                Device = new SecurePrinter
                {
                    Id = device.Id, Make = device.Make, Model = device.Model, NetworkAddress = device.NetworkAddress, IPv4Address = device.IPv4Address,
                    AccessToken = new SecureAssetToken { Token = AssetToken(customer, device), TokenType = "Bearer", ExpiresIn = _state.AssetTokenLifetimeSeconds }
                },
                Settings = new Settings
                {
                    AuthenticationWorkflows = workflows,
                    AdministratorCredentials = device.AdminUsername == null ? null : new AdministratorCredentials
                    {
                        Username = device.AdminUsername, Password = device.AdminPasswords.FirstOrDefault(), Passwords = device.AdminPasswords.ToList()
                    },
                    Services = new ServiceUris { DeviceScoutUri = device.DeviceScoutUri, PullPrintAppUri = device.PullPrintAppUri, StatisticsServiceUri = device.StatisticsServiceUri },
                    CardReaderSupported = settings["cardReaderSupported"]?.ToObject<CardReader>(),
                    HomeScreenButton = settings["homeScreenButton"]?.ToObject<Button>()
                }
            };
        }

        public string SettingsChanged(Guid customerId)
        {
            var answers = SessionsOf(customerId).Select(session =>
            {
                try
                {
                    new JsonRpcClientChannel<ISettingsChangeWatcher>(_server, session, RouteSelection.Exact).GetChannel().NotifySettingsChanged();
                    return $"{session}: settings-changed acknowledged";
                }
                catch (Exception e)
                {
                    return $"{session}: {e.Message}";
                }
            }).ToList();
            return answers.Count == 0 ? $"no site of customer {customerId} is connected" : string.Join("\n", answers);
        }
    }
}
