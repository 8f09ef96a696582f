// Stand-in for the secure-print cloud services: the secure printer API (settings, permissions, print jobs, billing, job accounting, storage token, provisioning callbacks) in the shapes of the site's data-service client (034).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Claims;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Sentry.Service.DTO;
using Newtonsoft.Json.Linq;

namespace CloudServices
{
    public static class PrinterApi
    {
        private static Seed State => Program.State;

        /// <summary>The site's release-entry enum names only NotSent and Failed; a job sent to the printer is
        /// neither, and travels as the next number.</summary>
        private const JobReleaseStatus Sent = (JobReleaseStatus)2;

        public static Resp Error(HttpStatusCode status, string code, string message) => Resp.Json(new ErrorDto
        {
            ErrorContext = "SecurePullPrintiMFPDataServiceErrors", ErrorCode = code, Status = status,
            UserMessage = message, AdminMessage = message, DeveloperMessage = message, Parameters = new Dictionary<string, string>()
        }, (int)status);

        public static Resp Handle(Req r)
        {
            if (r.Is("GET", "health-check")) return Resp.Text("Healthy");
            var principal = Tokens.Read(r.Bearer);
            if (principal == null || principal.Get("client_id") == "secure-asset" || !Guid.TryParse(principal.Get("urn:mps:claim:customer-id"), out var customerId))
                return Error(HttpStatusCode.Unauthorized, "AuthorizationError", "You are not authorized to access the requested resource.");
            var customer = State.Customer(customerId);
            var user = State.User(customerId, principal.Get("sub"));
            Guid? asset = Guid.TryParse(r.Query["assetId"], out var a) ? a : (Guid?)null;
            var s = r.Seg;

            if (r.Is("GET", "settings")) return Resp.Json(customer.SettingsFor(asset));
            if (s.Length >= 3 && s[0].Equals("settings", StringComparison.OrdinalIgnoreCase) && s[1].Equals("secure-printer", StringComparison.OrdinalIgnoreCase))
                return DeviceSettings(r, customer);
            if (r.Is("GET", "theme", "*") || r.Is("GET", "localizedtheme", "*")) return Theme(customer, s[0].ToLowerInvariant(), s[1]);
            if (r.Is("GET", "GenerateJobCostPresentation"))
                return Resp.Json(customer.Money(decimal.Parse(r.Query["cost"] ?? "0", System.Globalization.CultureInfo.InvariantCulture)));
            if (r.Is("GET", "RuntimeData", "asset", "*"))
                return customer.RuntimeData.TryGetValue(Guid.Parse(s[2]), out var data)
                    ? Resp.Json(new RuntimeDataResponse { CustomerId = customerId, AssetId = Guid.Parse(s[2]), RuntimeData = data })
                    : Error(HttpStatusCode.NotFound, "NotFound", "No runtime data is stored for the asset.");
            if (r.Is("POST", "RuntimeData"))
            {
                var data = r.Read<RuntimeDataResponse>();
                customer.RuntimeData[data.AssetId] = data.RuntimeData;
                return Resp.Status(204);
            }
            if (s.Length == 3 && r.Method == "POST" && s[0].Equals("SecurePrinterProvisioning", StringComparison.OrdinalIgnoreCase))
                return Callback(r, customer, s[1], s[2]);
            if (r.Is("GET", "permissions"))
            {
                var device = customer.Devices.FirstOrDefault(d => d.Id == asset);
                return Resp.Json(new Permissions { Deny = customer.Deny.Concat(user?.Deny ?? new List<string>()).Concat(device?.Deny ?? new List<string>()).Distinct().ToArray() });
            }
            if (r.Method == "POST" && s.Length == 2 && new[] { "copy", "scan", "fax" }.Contains(s[0].ToLowerInvariant()) && s[1].Equals("transaction", StringComparison.OrdinalIgnoreCase))
                return Transaction(r, customer, user, s[0].ToLowerInvariant());

            // The rest acts for a signed-in user.
            if (user == null) return Error(HttpStatusCode.Forbidden, "ForbiddenError", "The request needs a user's token.");
            if (r.Is("GET", "userinfo")) return Resp.Json(new UserInfo { CostCenterAvailable = user.CostCenters.Count > 0 });
            if (s.Length > 0 && s[0].Equals("jobs", StringComparison.OrdinalIgnoreCase)) return Jobs(r, user);
            if (s.Length > 0 && s[0].Equals("billing", StringComparison.OrdinalIgnoreCase)) return Billing(r, user);
            if (r.Is("GET", "api", "storage-providers", "token", "office365"))
            {
                if (string.IsNullOrEmpty(user.Email)) return Error(HttpStatusCode.BadRequest, "BillingAccountsMissingEmail", "The user has no e-mail address.");
                bool delegated = customer.Office365TokenType == "app+user";
                var token = Tokens.Issue(r.Authority, "https://graph.microsoft.com", new[]
                {
                    new Claim("oid", Graph.UserId(user)), new Claim("upn", user.Email), new Claim("idtyp", delegated ? "user" : "app"),
                    new Claim("urn:mps:claim:customer-id", customerId.ToString())
                }, State.TokenLifetimeSeconds);
                return Resp.Json(new ExternalAccessToken { Token = token, Idtyp = customer.Office365TokenType });
            }
            return null;
        }

        private static Resp DeviceSettings(Req r, Customer customer)
        {
            var s = r.Seg;
            var device = Guid.TryParse(s[2], out var id) ? customer.Devices.FirstOrDefault(d => d.Id == id) : null;
            if (device == null) return Error(HttpStatusCode.NotFound, "NotFound", $"Secure printer {s[2]} is not known.");
            var credentials = device.AdminPasswords.Select((p, i) => new PrinterCredential
            {
                Id = $"{device.Id:N}-{i}", Name = $"{device.Make} administrator {i + 1}", Priority = i, Username = device.AdminUsername,
                Passwords = new List<string> { p }, Manufacturer = device.Make, ValidFrom = DateTime.UtcNow.AddYears(-1), ValidTo = DateTime.UtcNow.AddYears(1),
                XeroxData = device.XeroxData
            }).ToList();
            foreach (var c in credentials) c.IsPreferred = device.PreferredCredential == null ? c.Priority == 0 : c.Id == device.PreferredCredential;

            if (s.Length == 3 && r.Method == "GET")
            {
                var settings = customer.SettingsFor(device.Id);
                bool Enabled(string name) => settings.SelectToken("userAuthenticationEnabled." + name)?.ToObject<bool>() == true;
                return Resp.Json(new SecurePrinterSettingsResponse
                {
                    AdminCredentials = new SecurePrinterAdminCredentials
                    {
                        Username = device.AdminUsername ?? "",
                        Passwords = credentials.OrderByDescending(c => c.IsPreferred).SelectMany(c => c.Passwords).ToList(),
                        Manufacturer = device.Make,
                        XeroxData = device.XeroxData
                    },
                    LastUpdated = DateTime.UtcNow,
                    ReleaseMethodsStatus = new ReleaseMethodsStatus
                    {
                        ProximityCardEnabled = Enabled("card"), UsernameAndPasswordEnabled = Enabled("keyboard"),
                        QrSignInEnabled = settings["mobileAppLinkUrlTemplate"] != null
                    }
                });
            }
            if (s.Length == 4 && r.Method == "GET" && s[3].Equals("credentials", StringComparison.OrdinalIgnoreCase))
            {
                var make = r.Query["manufacturer"];
                return Resp.Json(new PrinterCredentialsResponse
                {
                    PrinterCredentials = credentials.Where(c => make == null || string.Equals(make, c.Manufacturer, StringComparison.OrdinalIgnoreCase)).ToList()
                });
            }
            if (s.Length == 5 && r.Method == "POST" && s[3].Equals("preferred-credential", StringComparison.OrdinalIgnoreCase))
            {
                if (credentials.All(c => c.Id != s[4])) return Error(HttpStatusCode.NotFound, "NotFound", $"Credential {s[4]} is not known.");
                device.PreferredCredential = s[4];
                return Resp.Status(204);
            }
            return null;
        }

        private static Resp Theme(Customer customer, string kind, string name)
        {
            if (!customer.Themes.TryGetValue(name, out var theme)) return Error(HttpStatusCode.NotFound, "NotFound", $"Theme '{name}' is not known.");
            if (kind == "theme")
                return Resp.Json(new ThemeResponse { Name = name, Version = (string)theme["version"], Mfp = theme["mfp"]?.ToObject<Dictionary<string, string>>() });
            return Resp.Json(new LocalizedThemeResponse
            {
                Version = (string)theme["version"],
                Themes = (theme["localized"] ?? new JArray()).ToObject<List<LocalizedTheme>>()
            });
        }

        /// <summary>A provisioning answer the site posts back for a workflow the connector sent.</summary>
        private static Resp Callback(Req r, Customer customer, string kind, string workflowId)
        {
            var body = r.Json;
            var status = (int?)body.SelectToken("Result.HttpStatusCode") ?? 0;
            var code = (string)body.SelectToken("Result.Code");
            var assetId = (string)body.SelectToken("Data.Device.Id");
            var device = customer.Devices.FirstOrDefault(d => d.Id.ToString() == assetId);
            if (device != null && status >= 200 && status < 300)
            {
                if (kind.Equals("installed", StringComparison.OrdinalIgnoreCase)) device.InstallState = "installed";
                if (kind.Equals("uninstalled", StringComparison.OrdinalIgnoreCase)) device.InstallState = "not installed";
                if (kind.Equals("validated-install", StringComparison.OrdinalIgnoreCase)) device.InstallState = "installed (validated)";
            }
            var line = $"workflow {workflowId} {kind}: asset {assetId} -> {status} {code} {body.SelectToken("Result.Parameters")?.ToString(Newtonsoft.Json.Formatting.None)}";
            State.Workflows.Add(line);
            Console.WriteLine(line);
            return Resp.Status(204);
        }

        // ---- job accounting ----

        private static Resp Transaction(Req r, Customer customer, User user, string kind)
        {
            var body = r.Json;
            var assetId = (string)body["AssetId"];
            if (customer.Devices.All(d => d.Id.ToString() != assetId)) return Error(HttpStatusCode.BadRequest, "InvalidParameter", "The operation failed due to an invalid AssetId.");
            int bw = (int?)body.SelectToken("Counts.PagesBW") ?? 0, color = (int?)body.SelectToken("Counts.PagesColor") ?? 0;
            decimal cost = kind == "scan" ? 0 : bw * customer.CostPerPage + color * customer.ColorCostPerPage;
            string charged = "no charge";
            if (user != null && cost > 0 && customer.Setting("jobCostingEnabled"))
            {
                Charge(user, cost, force: true);
                charged = $"{customer.Money(cost)} charged to {(user.PersonalAccount ? user.Username : user.SelectedCostCenter)}";
            }
            body["User"] = user?.Username;
            body["Kind"] = kind;
            body["Cost"] = cost;
            customer.Transactions.Add(body);
            Console.WriteLine($"{kind} transaction at asset {assetId} by {user?.Username ?? "(device)"}: {bw} b/w, {color} colour pages; {charged}");
            return Resp.Status(204);
        }

        /// <summary>Charges a cost to the user's selected payment (own balance or cost centre); without force it
        /// refuses what the balance can't cover.</summary>
        private static string Charge(User user, decimal cost, bool force = false)
        {
            if (user.PersonalAccount)
            {
                if (!force && user.Balance < cost) return "InsufficientBalance";
                user.Balance -= cost;
                return null;
            }
            var centre = user.Customer.CostCenters.First(c => c.CodeName == user.SelectedCostCenter);
            if (!centre.Balance.HasValue) return null;
            if (!force && centre.Balance < cost) return "InsufficientBalance";
            centre.Balance -= cost;
            return null;
        }

        // ---- print jobs ----

        private static Job ToJob(JobState j) => new Job
        {
            Identifier = j.Id.ToString(), DocumentName = j.Name, JobPdl = j.Pdl, SubmittedTime = j.Submitted, TotalPages = j.Pages, Owner = j.Owner.Username,
            SupportedOptions = new JobSupportedOptions { Retain = true, Finishing = new JobSupportedFinishingOptions { Copies = true, Duplex = true, Mono = j.Color } },
            SubmittedOptions = new JobSubmittedOptions { Finishing = new JobFinishingOptions { Copies = j.Copies, Duplex = j.Duplex, Mono = !j.Color } },
            // What releasing it as submitted costs (the release charges the same).
            AdditionalData = new Dictionary<string, string>
            {
                ["Cost"] = (j.Pages * j.Copies * (j.Color ? j.Owner.Customer.ColorCostPerPage : j.Owner.Customer.CostPerPage)).ToString(System.Globalization.CultureInfo.InvariantCulture)
            }
        };

        private static Resp Jobs(Req r, User user)
        {
            var s = r.Seg;
            if (r.Is("GET", "jobs"))
            {
                int.TryParse(r.Query["limit"], out var limit);
                var jobs = user.PendingJobs.OrderByDescending(j => j.Submitted).ToList();
                return Resp.Json(new PagedQueryResponse<Job>((limit > 0 ? jobs.Take(limit) : jobs).Select(ToJob).ToList(), jobs.Count));
            }
            if (r.Is("POST", "jobs", "Actions", "Release"))
            {
                var request = r.Read<ReleaseJobsRequest>();
                return Release(user, request.AssetId, (request.Jobs ?? new ReleaseJobRequest[0]).Select(j => (j.Identifier, j.Options)).ToList());
            }
            if (r.Is("POST", "jobs", "Actions", "ReleaseAll"))
            {
                var request = r.Read<ReleaseAllJobsRequest>();
                return Release(user, request.AssetId, user.PendingJobs.Select(j => (j.Id.ToString(), (ReleaseJobOptionsRequest)null)).ToList());
            }
            if (r.Is("GET", "jobs", "Actions", "Release", "*"))
            {
                if (!State.Releases.TryGetValue(s[3], out var release) || release.Subject != user.Subject)
                    return Error(HttpStatusCode.NotFound, "NotFound", $"Release {s[3]} is not known.");
                return Resp.Json(new SecureJobReleaseStatus
                {
                    Id = release.Id, Status = release.Released.Count == 0 && release.Failed.Count > 0 ? SecureJobReleaseStatusEnum.Error : SecureJobReleaseStatusEnum.Completed,
                    Progress = new SecureJobReleaseProgress { Total = release.Total, Released = release.Released.Count },
                    ReleasedJobs = release.Released.ToArray(),
                    ErrorMessage = release.Failed.Count == 0 ? null : new SecureJobReleaseMessage
                    {
                        ErrorContext = "SecurePullPrintiMFPDataServiceErrors", ErrorCode = "JobReleaseError",
                        UserMessage = "Not all jobs were released.", AdminMessage = "Not released: " + string.Join(", ", release.Failed)
                    }
                });
            }
            if (r.Is("DELETE", "jobs", "Actions", "Delete"))
            {
                var wanted = r.Read<DeleteJobsRequest>().Jobs ?? new string[0];
                var entries = wanted.Select(w =>
                {
                    var job = user.PendingJobs.FirstOrDefault(j => j.Id.ToString().Equals(w, StringComparison.OrdinalIgnoreCase));
                    if (job != null) user.PendingJobs.Remove(job);
                    return new JobDeleteEntry { Identifier = w, Message = job != null ? "Deleted" : "Job not found" };
                }).ToArray();
                Console.WriteLine($"deleted {entries.Count(e => e.Message == "Deleted")} of {entries.Length} job(s) of {user.Username}");
                return Resp.Json(new JobDelete { Jobs = entries });
            }
            return null;
        }

        /// <summary>Releases a user's jobs at a device: each job is charged to the user's payment when job costing is
        /// on (colour pages at the colour price unless printed mono), then leaves the list unless retained.</summary>
        private static Resp Release(User user, Guid assetId, List<(string id, ReleaseJobOptionsRequest options)> wanted)
        {
            var customer = user.Customer;
            if (customer.Devices.All(d => d.Id != assetId)) return Error(HttpStatusCode.BadRequest, "InvalidParameter", "The operation failed due to an invalid AssetId.");
            var release = new Release { Id = Guid.NewGuid().ToString(), CustomerId = customer.Id, Subject = user.Subject, Total = wanted.Count };
            var entries = new List<JobReleaseEntry>();
            foreach (var (id, options) in wanted)
            {
                var job = user.PendingJobs.FirstOrDefault(j => j.Id.ToString().Equals(id, StringComparison.OrdinalIgnoreCase));
                string failure = job == null ? "Job not found" : null;
                var finishing = options?.Finishing;
                int copies = finishing?.Copies ?? job?.Copies ?? 1;
                bool mono = finishing?.Mono ?? !(job?.Color ?? false);
                if (job != null && customer.Setting("jobCostingEnabled"))
                    failure = Charge(user, job.Pages * copies * (job.Color && !mono ? customer.ColorCostPerPage : customer.CostPerPage));
                entries.Add(new JobReleaseEntry
                {
                    Identifier = id, ReleaseStatus = failure == null ? Sent : JobReleaseStatus.Failed, Message = failure ?? "Sent to printer",
                    JobPdl = job?.Pdl,
                    Finishing = new JobFinishingOptions { Copies = copies, Mono = mono, Duplex = finishing?.Duplex == null ? job?.Duplex : finishing.Duplex.Value ? "LongEdge" : "None" }
                });
                if (failure != null) { release.Failed.Add(id); continue; }
                release.Released.Add(id);
                if (options?.Retain != true) user.PendingJobs.Remove(job);
            }
            State.Releases[release.Id] = release;
            Console.WriteLine($"released {release.Released.Count} of {release.Total} job(s) of {user.Username} at asset {assetId}; balance {customer.Money(user.Balance)}");
            return Resp.Json(new JobRelease
            {
                Id = release.Id, Jobs = entries,
                Status = release.Released.Count == 0 && release.Failed.Count > 0 ? SecureJobReleaseStatusEnum.Error : SecureJobReleaseStatusEnum.Completed,
                Progress = new SecureJobReleaseProgress { Total = release.Total, Released = release.Released.Count },
                ReleasedJobs = release.Released.Select(Guid.Parse).ToArray()
            });
        }

        // ---- billing ----

        private static Resp Billing(Req r, User user)
        {
            var customer = user.Customer;
            var centres = customer.CostCenters.Where(c => user.CostCenters.Contains(c.CodeName)).ToList();
            if (r.Is("GET", "billing", "balance"))
                return Resp.Json(new UserBalance
                {
                    Amount = customer.Money(user.Balance), IsOffline = false,
                    Purses = new[] { new UserBalancePurse { Name = "Personal", Amount = customer.Money(user.Balance) } }
                        .Concat(centres.Where(c => c.Balance.HasValue).Select(c => new UserBalancePurse { Name = c.CodeName, Amount = customer.Money(c.Balance.Value) })).ToArray()
                });
            if (r.Is("GET", "billing", "costcenters"))
            {
                var like = r.Query["codeLike"] ?? "";
                int.TryParse(r.Query["amount"], out var amount);
                var found = centres.Where(c => c.CodeName.IndexOf(like, StringComparison.OrdinalIgnoreCase) >= 0 || (c.Description ?? "").IndexOf(like, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                return Resp.Json(new PagedQueryResponse<CostCenter>((amount > 0 ? found.Take(amount) : found)
                    .Select(c => new CostCenter { CodeName = c.CodeName, Description = c.Description, Balance = c.Balance }).ToList(), found.Count));
            }
            if (r.Is("POST", "billing", "selectedpayment"))
            {
                var wanted = r.Read<SelectedPayment>();
                if (wanted.IsPersonalAccount && customer.PersonalAccountDisallowed)
                    return Error(HttpStatusCode.BadRequest, "PersonalAccountDisallowed", "Personal accounts may not be used.");
                if (!wanted.IsPersonalAccount && centres.All(c => c.CodeName != wanted.SelectedCostCenter))
                    return Error(HttpStatusCode.BadRequest, "InvalidParameter", "The operation failed due to an invalid SelectedCostCenter.");
                user.PersonalAccount = wanted.IsPersonalAccount;
                user.SelectedCostCenter = wanted.IsPersonalAccount ? null : wanted.SelectedCostCenter;
                Console.WriteLine($"{user.Username} pays with {(user.PersonalAccount ? "own account" : user.SelectedCostCenter)}");
            }
            if (r.Is("POST", "billing", "selectedpayment") || r.Is("GET", "billing", "selectedpayment"))
            {
                var centre = centres.FirstOrDefault(c => c.CodeName == user.SelectedCostCenter);
                var balance = user.PersonalAccount ? user.Balance : centre?.Balance;
                return Resp.Json(new SelectedPayment
                {
                    IsPersonalAccount = user.PersonalAccount, SelectedCostCenter = user.SelectedCostCenter,
                    CopyAvailable = !balance.HasValue || balance.Value > 0 || !customer.Setting("jobCostingEnabled"),
                    ValidateMfpCostCenter = centre == null ? null : new MfpCostCenter { CodeName = centre.CodeName, Description = centre.Description, Balance = centre.Balance }
                });
            }
            return null;
        }
    }
}
