// Stand-in for the secure-print cloud services: the commands a person gives it (a line on its input or POST /standin/command), answers printed.
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServices
{
    public static class Commands
    {
        private static Seed State => Program.State;

        public static string Run(string line)
        {
            var w = (line ?? "").Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return "";
            try
            {
                switch (w[0].ToLowerInvariant())
                {
                    case "install":
                    case "uninstall":
                    case "validate":
                    case "ping":
                        return w.Length == 2 && Guid.TryParse(w[1], out var asset) ? Program.Connector.Send(w[0].ToLowerInvariant(), asset) : $"usage: {w[0]} ASSET";
                    case "settings-changed":
                        return Program.Connector.SettingsChanged(w.Length > 1 ? Guid.Parse(w[1]) : State.Customers[0].Id);
                    case "sessions":
                        return Program.Connector.Sessions();
                }
                lock (State)
                {
                    switch (w[0].ToLowerInvariant())
                    {
                        case "asset-token":
                            var assetId = Guid.Parse(w[1]);
                            var customer = State.CustomerOfDevice(assetId);
                            return customer == null ? $"no device {assetId} in the seed data" : Tokens.Asset(State, Program.IdentityIssuer, customer.Id, assetId);
                        case "approve":
                        case "deny":
                            var grant = State.DeviceGrants.Values.FirstOrDefault(g => g.UserCode.Equals(w[1], StringComparison.OrdinalIgnoreCase));
                            if (grant == null) return $"no QR sign-in waits with user code {w[1]}";
                            if (w[0] == "deny") { grant.Denied = true; return $"QR sign-in {grant.UserCode} denied"; }
                            var user = State.Customer(grant.CustomerId).Users.FirstOrDefault(u => u.Username.Equals(w[2], StringComparison.OrdinalIgnoreCase));
                            if (user == null) return $"no user {w[2]} of customer {grant.CustomerId}";
                            grant.ApprovedBy = user;
                            return $"QR sign-in {grant.UserCode} at asset {grant.AssetId} approved for {user.Username}";
                        case "failover":
                            if (!new[] { "Disabled", "Dynamic", "Forced" }.Contains(w[1])) return "usage: failover Disabled|Dynamic|Forced";
                            State.FailoverMode = w[1];
                            return "environment failover mode: " + w[1];
                        case "telemetry":
                            return new JArray(State.Telemetry).ToString(Formatting.Indented);
                        case "workflows":
                            return string.Join("\n", State.Workflows.DefaultIfEmpty("no provisioning answer received yet"));
                        case "user":
                            var u = State.Customer(Guid.Parse(w[1]))?.Users.FirstOrDefault(x => x.Username.Equals(w[2], StringComparison.OrdinalIgnoreCase));
                            return u == null ? "no such user" : JsonConvert.SerializeObject(new
                            {
                                u.Username, Balance = u.Customer.Money(u.Balance), Payment = u.PersonalAccount ? "personal" : u.SelectedCostCenter,
                                Jobs = u.PendingJobs.Select(j => $"{j.Id} {j.Name} ({j.Pages} pages)"), RegisteredCards = u.RegisteredCardKeys,
                                CostCenters = u.Customer.CostCenters.Where(c => u.CostCenters.Contains(c.CodeName)).Select(c => $"{c.CodeName} {c.Balance}")
                            }, Formatting.Indented);
                        case "devices":
                            return string.Join("\n", State.Customers.SelectMany(c => c.Devices.Select(d => $"{d.Id} {d.Make} {d.Model} at {d.NetworkAddress}: {d.InstallState} (customer {c.Id})")));
                        default:
                            return "commands: install|uninstall|validate|ping ASSET, settings-changed [CUSTOMER], sessions, asset-token ASSET, " +
                                   "approve USERCODE USER, deny USERCODE, failover Disabled|Dynamic|Forced, telemetry, workflows, devices, user CUSTOMER USER";
                    }
                }
            }
            catch (Exception e)
            {
                return "failed: " + e.GetBaseException().Message;
            }
        }
    }
}
