// Stand-in for WebApiThrottle: the rate limits and the per-IP / per-client / per-endpoint switches, rules and whitelists.
using System.Collections.Generic;

namespace WebApiThrottle
{
    public enum RateLimitPeriod
    {
        Second,
        Minute,
        Hour,
        Day,
        Week
    }

    public class RateLimits
    {
        public long PerSecond { get; set; }

        public long PerMinute { get; set; }

        public long PerHour { get; set; }

        public long PerDay { get; set; }

        public long PerWeek { get; set; }

        public long GetLimit(RateLimitPeriod period)
        {
            switch (period)
            {
                case RateLimitPeriod.Second: return PerSecond;
                case RateLimitPeriod.Minute: return PerMinute;
                case RateLimitPeriod.Hour: return PerHour;
                case RateLimitPeriod.Day: return PerDay;
                default: return PerWeek;
            }
        }
    }

    public class ThrottlePolicy
    {
        public ThrottlePolicy(long? perSecond = null, long? perMinute = null, long? perHour = null, long? perDay = null, long? perWeek = null)
        {
            Rates = new Dictionary<RateLimitPeriod, long>();
            if (perSecond.HasValue) Rates.Add(RateLimitPeriod.Second, perSecond.Value);
            if (perMinute.HasValue) Rates.Add(RateLimitPeriod.Minute, perMinute.Value);
            if (perHour.HasValue) Rates.Add(RateLimitPeriod.Hour, perHour.Value);
            if (perDay.HasValue) Rates.Add(RateLimitPeriod.Day, perDay.Value);
            if (perWeek.HasValue) Rates.Add(RateLimitPeriod.Week, perWeek.Value);
        }

        public Dictionary<RateLimitPeriod, long> Rates { get; set; }

        public bool IpThrottling { get; set; }

        public List<string> IpWhitelist { get; set; }

        public IDictionary<string, RateLimits> IpRules { get; set; }

        public bool ClientThrottling { get; set; }

        public List<string> ClientWhitelist { get; set; }

        public IDictionary<string, RateLimits> ClientRules { get; set; }

        public bool EndpointThrottling { get; set; }

        public List<string> EndpointWhitelist { get; set; }

        public IDictionary<string, RateLimits> EndpointRules { get; set; }

        public bool StackBlockedRequests { get; set; }
    }

    public class RequestIdentity
    {
        public string ClientIp { get; set; }

        public string ClientKey { get; set; }

        public string Endpoint { get; set; }
    }
}
