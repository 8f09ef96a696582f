// Stand-in for the secure-print cloud services: the secure-print dashboard (health and failover state), the telemetry event sink and the feature-flag service.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudServices
{
    public static class SmallServices
    {
        private static Seed State => Program.State;

        /// <summary>Dashboard (070): the environment's health and failover mode, and whether a customer is in failover.</summary>
        public static Resp Dashboard(Req r)
        {
            if (r.Method != "GET") return null;
            if (r.Is("GET", "health", "live") || r.Is("GET", "health", "ready")) return Resp.Text(State.Healthy ? "Healthy" : "Unhealthy", State.Healthy ? 200 : 503);
            if (r.Is("GET", "state", "health")) return Resp.Json(new JObject { ["IsHealthy"] = State.Healthy });
            if (r.Is("GET", "state", "environmentSecurePrintFailoverMode")) return Resp.Json(State.FailoverMode);
            if (r.Is("GET", "state", "useSecurePrintFailover"))
            {
                if (!Guid.TryParse(r.Query["customerId"], out var id) || State.Customer(id) == null) return Resp.Text("Unknown customer", 404);
                bool use = State.FailoverMode == "Forced" || State.FailoverMode == "Dynamic" && (!State.Healthy || State.Customer(id).UseSecurePrintFailover);
                return Resp.Text(use ? "true" : "false");
            }
            return null;
        }

        /// <summary>Event sink: keeps each telemetry event the site posts.</summary>
        public static Resp Telemetry(Req r)
        {
            if (!r.Is("POST", "eventsink", "event")) return null;
            var e = r.Json;
            if (!Guid.TryParse((string)e["customerId"], out var id) || State.Customer(id) == null || e["eventLog"] == null)
                return Resp.Json(new JObject { ["error"] = "A telemetry event names a known customer and an event log." }, 400);
            e["receivedAt"] = DateTimeOffset.UtcNow;
            State.Telemetry.Add(e);
            Console.WriteLine($"telemetry from {e["siteService"]}: {e["eventLog"]} {e["metrics"]?.ToString(Newtonsoft.Json.Formatting.None)}");
            return Resp.Status(204);
        }

        /// <summary>Feature flags: a flag's value for the context's targeting key (customer or asset), else its value.</summary>
        public static Resp Flags(Req r)
        {
            if (!r.Is("POST", "flags", "*", "evaluate")) return null;
            var key = r.Seg[1];
            var target = (string)r.Json["targetingKey"];
            var customer = State.Customers.FirstOrDefault(c => c.Id.ToString().Equals(target, StringComparison.OrdinalIgnoreCase))
                           ?? State.Customers.FirstOrDefault(c => c.Devices.Any(d => d.Id.ToString().Equals(target, StringComparison.OrdinalIgnoreCase)));
            if (customer == null || !customer.Flags.TryGetValue(key, out var flag)) return Resp.Json(new JObject { ["error"] = $"Flag '{key}' is not known." }, 404);
            var targeted = target != null && flag.Targets.TryGetValue(target, out var value);
            return Resp.Json(new JObject
            {
                ["value"] = targeted ? flag.Targets[target] : flag.Value,
                ["variant"] = targeted ? "targeted" : "default",
                ["reason"] = targeted ? "TARGETING_MATCH" : "DEFAULT"
            });
        }
    }
}
