// Stand-in for the secure-print cloud services: the seed data (data.json) and the in-memory state every answer is computed from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServices
{
    /// <summary>The whole state; every handler locks it while it reads or changes it.</summary>
    public class Seed
    {
        /// <summary>Key of the client secrets handed out at registration (secret = HMAC of the client id), so a client
        /// registered before a restart of the stand-in still authenticates.</summary>
        public string ClientSecretKey { get; set; } = "cloud-services-stand-in";
        public int TokenLifetimeSeconds { get; set; } = 3600;
        public int AssetTokenLifetimeSeconds { get; set; } = 86400;
        /// <summary>The environment's secure-print failover mode: Disabled, Dynamic or Forced.</summary>
        public string FailoverMode { get; set; } = "Disabled";
        public bool Healthy { get; set; } = true;
        public List<Customer> Customers { get; set; } = new List<Customer>();

        [JsonIgnore] public string BaseDirectory;
        [JsonIgnore] public List<JObject> Telemetry = new List<JObject>();
        [JsonIgnore] public List<string> Workflows = new List<string>();
        [JsonIgnore] public Dictionary<string, DeviceGrant> DeviceGrants = new Dictionary<string, DeviceGrant>();
        [JsonIgnore] public Dictionary<string, Release> Releases = new Dictionary<string, Release>();

        public static Seed Load(string file)
        {
            var seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(file));
            seed.BaseDirectory = Path.GetDirectoryName(Path.GetFullPath(file));
            foreach (var customer in seed.Customers)
            {
                foreach (var user in customer.Users)
                {
                    user.Customer = customer;
                    user.PendingJobs = user.Jobs.Select(j => j.ToState(user)).ToList();
                }
            }
            return seed;
        }

        public Customer Customer(Guid id) => Customers.FirstOrDefault(c => c.Id == id);

        public Customer CustomerOfDevice(Guid assetId) => Customers.FirstOrDefault(c => c.Devices.Any(d => d.Id == assetId));

        public User User(Guid customerId, string subject) => Customer(customerId)?.Users.FirstOrDefault(u => u.Subject == subject);
    }

    public class Customer
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        /// <summary>The site's registration key (RSA key XML; only its public part is used), a path relative to the
        /// data file. Read at every check, so a try can write it after the stand-in started. No file: the key is not
        /// known, client registration is refused and the connector handshake goes unchecked.</summary>
        public string PublicKeyFile { get; set; }
        /// <summary>The customer's settings, in the shape of the settings answer; AssetSettings overrides per asset.</summary>
        public JObject Settings { get; set; } = new JObject();
        public Dictionary<Guid, JObject> AssetSettings { get; set; } = new Dictionary<Guid, JObject>();
        public Dictionary<string, JObject> Themes { get; set; } = new Dictionary<string, JObject>();
        /// <summary>Functions denied to everyone of the customer (users and devices add their own).</summary>
        public List<string> Deny { get; set; } = new List<string>();
        public string Currency { get; set; } = "$";
        public decimal CostPerPage { get; set; }
        public decimal ColorCostPerPage { get; set; }
        public bool PersonalAccountDisallowed { get; set; }
        public List<CostCentre> CostCenters { get; set; } = new List<CostCentre>();
        /// <summary>Whether this customer is switched to secure-print failover (asked by the site's failover poll).</summary>
        public bool UseSecurePrintFailover { get; set; }
        /// <summary>Kind of the Office 365 token handed to the site: "app+user" (the user's own drive) or "app".</summary>
        public string Office365TokenType { get; set; } = "app+user";
        public List<SharePointSite> SharePointSites { get; set; } = new List<SharePointSite>();
        public Dictionary<string, Flag> Flags { get; set; } = new Dictionary<string, Flag>();
        public List<Device> Devices { get; set; } = new List<Device>();
        public List<User> Users { get; set; } = new List<User>();

        [JsonIgnore] public Dictionary<Guid, string> RuntimeData = new Dictionary<Guid, string>();
        [JsonIgnore] public List<JObject> Transactions = new List<JObject>();

        /// <summary>The public key the site signs with, or null when none is configured.</summary>
        public string PublicKey(Seed seed)
        {
            if (string.IsNullOrEmpty(PublicKeyFile)) return null;
            var file = Path.Combine(seed.BaseDirectory, PublicKeyFile);
            if (!File.Exists(file)) return null;
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(File.ReadAllText(file));
                return rsa.ToXmlString(false);
            }
        }

        public JObject SettingsFor(Guid? assetId)
        {
            var merged = (JObject)Settings.DeepClone();
            if (assetId.HasValue && AssetSettings.TryGetValue(assetId.Value, out var own))
                merged.Merge(own, new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
            return merged;
        }

        public bool Setting(string name, Guid? assetId = null) =>
            SettingsFor(assetId).GetValue(name, StringComparison.OrdinalIgnoreCase)?.Type == JTokenType.Boolean &&
            SettingsFor(assetId).GetValue(name, StringComparison.OrdinalIgnoreCase).Value<bool>();

        public string Money(decimal amount) => Currency + amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
    }

    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>The user's PIN: both the PIN code alone and, with the user name, the user-and-PIN sign-in.</summary>
        public string Pin { get; set; }
        public bool PinExpired { get; set; }
        public List<string> Cards { get; set; } = new List<string>();
        public string Email { get; set; }
        public string Name { get; set; }
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public string HomeDirectory { get; set; }
        public int SequenceId { get; set; }
        /// <summary>A guest: refused where the site asks to deny guests.</summary>
        public bool Guest { get; set; }
        public decimal Balance { get; set; }
        public List<string> CostCenters { get; set; } = new List<string>();
        public List<string> Deny { get; set; } = new List<string>();
        public List<SeedJob> Jobs { get; set; } = new List<SeedJob>();
        public List<string> OneDriveFolders { get; set; } = new List<string>();

        [JsonIgnore] public Customer Customer;
        [JsonIgnore] public List<JobState> PendingJobs = new List<JobState>();
        [JsonIgnore] public HashSet<string> RegisteredCardKeys = new HashSet<string>();
        [JsonIgnore] public string SelectedCostCenter;
        [JsonIgnore] public bool PersonalAccount = true;

        /// <summary>Stable subject id of the user (a GUID made from the customer and user name).</summary>
        public string Subject => Ids.Of(Customer.Id + "/" + Username.ToLowerInvariant()).ToString();

        /// <summary>The card keys this user signs in with: each seeded card as read, as its key (Base64 or SHA-256
        /// hex, the two forms the site's key provider makes) and the keys registered at the device.</summary>
        public IEnumerable<string> CardKeys => Cards.SelectMany(c => new[] { c }.Concat(Ids.Keys(c))).Concat(RegisteredCardKeys);
    }

    public class SeedJob
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public int Pages { get; set; } = 1;
        public string Pdl { get; set; } = "PDF";
        public bool Color { get; set; }
        public string Duplex { get; set; } = "LongEdge";
        public int Copies { get; set; } = 1;
        public DateTime? Submitted { get; set; }

        public JobState ToState(User owner) => new JobState
        {
            Id = Id, Name = Name, Pages = Pages, Pdl = Pdl, Color = Color, Duplex = Duplex, Copies = Copies,
            Submitted = Submitted ?? DateTime.UtcNow.AddMinutes(-10), Owner = owner
        };
    }

    public class JobState
    {
        public Guid Id;
        public string Name, Pdl, Duplex;
        public int Pages, Copies;
        public bool Color;
        public DateTime Submitted;
        public User Owner;
    }

    public class Release
    {
        public string Id;
        public Guid CustomerId;
        public string Subject;
        public int Total;
        public List<string> Released = new List<string>();
        public List<string> Failed = new List<string>();
    }

    public class Device
    {
        public Guid Id { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string NetworkAddress { get; set; }
        public string IPv4Address { get; set; }
        public string AdminUsername { get; set; }
        public List<string> AdminPasswords { get; set; } = new List<string>();
        public List<string> Deny { get; set; } = new List<string>();
        public string DeviceScoutUri { get; set; }
        public string PullPrintAppUri { get; set; }
        public string StatisticsServiceUri { get; set; }
        /// <summary>A Xerox device's web ports and SNMP v3 account, stored with its administrator credentials.</summary>
        public Evritro.Mps.SecurePullPrint.iMFP.DataService.Models.XeroxExtraData XeroxData { get; set; }

        [JsonIgnore] public string PreferredCredential;
        [JsonIgnore] public string InstallState = "not installed";
    }

    public class CostCentre
    {
        public string CodeName { get; set; }
        public string Description { get; set; }
        public decimal? Balance { get; set; }
    }

    public class SharePointSite
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public List<string> Followers { get; set; } = new List<string>();
        public List<string> Folders { get; set; } = new List<string>();
    }

    /// <summary>A feature flag: its value, and other values for given targeting keys (customer or asset ids).</summary>
    public class Flag
    {
        public string Value { get; set; }
        public Dictionary<string, string> Targets { get; set; } = new Dictionary<string, string>();
    }

    public class DeviceGrant
    {
        public string DeviceCode, UserCode, ClientId, Scope;
        public Guid CustomerId, AssetId;
        public DateTime Expires;
        public User ApprovedBy;
        public bool Denied;
    }

    public static class Ids
    {
        public static Guid Of(string text)
        {
            using (var md5 = MD5.Create()) return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>The two key forms the site makes of a credential: Base64 of the text (on-site) and lower-case
        /// SHA-256 hex (cloud authentication).</summary>
        public static string[] Keys(string text)
        {
            using (var sha = SHA256.Create())
                return new[]
                {
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(text)),
                    string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")))
                };
        }
    }
}
