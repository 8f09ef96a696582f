// Stand-in for WebApiThrottle: message handler that counts requests per identity and window and refuses those over the limit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace WebApiThrottle
{
    public class ThrottlingHandler : DelegatingHandler
    {
        private static readonly object ProcessLocker = new object();

        public ThrottlingHandler()
        {
            QuotaExceededResponseCode = (HttpStatusCode)429;
        }

        public ThrottlePolicy Policy { get; set; }

        public IThrottleRepository Repository { get; set; }

        public IThrottleLogger Logger { get; set; }

        public string QuotaExceededMessage { get; set; }

        public HttpStatusCode QuotaExceededResponseCode { get; set; }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (Policy == null || (!Policy.IpThrottling && !Policy.ClientThrottling && !Policy.EndpointThrottling))
            {
                return base.SendAsync(request, cancellationToken);
            }

            var identity = SetIdentity(request);
            if (IsWhitelisted(identity))
            {
                return base.SendAsync(request, cancellationToken);
            }

            var rates = Policy.Rates.ToDictionary(r => r.Key, r => r.Value);
            if (Policy.EndpointThrottling && Policy.EndpointRules != null)
            {
                foreach (var rule in Policy.EndpointRules.Where(r => Contains(identity.Endpoint, r.Key)))
                {
                    ApplyRule(rates, rule.Value);
                }
            }
            if (Policy.ClientThrottling && Policy.ClientRules != null && identity.ClientKey != null && Policy.ClientRules.TryGetValue(identity.ClientKey, out var clientRule))
            {
                ApplyRule(rates, clientRule);
            }
            if (Policy.IpThrottling && Policy.IpRules != null && identity.ClientIp != null && Policy.IpRules.TryGetValue(identity.ClientIp, out var ipRule))
            {
                ApplyRule(rates, ipRule);
            }

            foreach (var rate in rates.OrderBy(r => r.Key))
            {
                if (rate.Value <= 0)
                {
                    continue;
                }
                var counter = ProcessRequest(identity, rate.Key);
                if (counter.TotalRequests > rate.Value)
                {
                    Logger?.Log(new ThrottleLogEntry
                    {
                        RequestId = Guid.NewGuid().ToString(),
                        ClientIp = identity.ClientIp,
                        ClientKey = identity.ClientKey,
                        Endpoint = identity.Endpoint,
                        TotalRequests = counter.TotalRequests,
                        StartPeriod = counter.Timestamp,
                        RateLimit = rate.Value,
                        RateLimitPeriod = rate.Key.ToString(),
                        LogDate = DateTime.UtcNow,
                        Request = request
                    });

                    string message = string.IsNullOrEmpty(QuotaExceededMessage)
                        ? string.Format("API calls quota exceeded! maximum admitted {0} per {1}.", rate.Value, rate.Key)
                        : string.Format(QuotaExceededMessage, rate.Value, rate.Key);
                    var response = new HttpResponseMessage(QuotaExceededResponseCode) { RequestMessage = request, Content = new StringContent(message) };
                    response.Headers.TryAddWithoutValidation("Retry-After", RetryAfterSeconds(counter.Timestamp, rate.Key));
                    return Task.FromResult(response);
                }
            }

            return base.SendAsync(request, cancellationToken);
        }

        protected virtual RequestIdentity SetIdentity(HttpRequestMessage request)
        {
            return new RequestIdentity
            {
                ClientIp = GetClientIp(request).ToString(),
                ClientKey = request.Headers.Contains("Authorization-Token") ? request.Headers.GetValues("Authorization-Token").First() : "anon",
                Endpoint = request.RequestUri.AbsolutePath.ToLowerInvariant()
            };
        }

        protected IPAddress GetClientIp(HttpRequestMessage request)
        {
            if (request.Properties.TryGetValue("MS_OwinContext", out var owinContext) && owinContext != null)
            {
                var owinRequest = owinContext.GetType().GetProperty("Request", BindingFlags.Public | BindingFlags.Instance)?.GetValue(owinContext);
                var remote = owinRequest?.GetType().GetProperty("RemoteIpAddress", BindingFlags.Public | BindingFlags.Instance)?.GetValue(owinRequest) as string;
                if (IPAddress.TryParse(remote, out var address))
                {
                    return address;
                }
            }
            return IPAddress.Loopback;
        }

        protected virtual string ComputeThrottleKey(RequestIdentity requestIdentity, RateLimitPeriod period)
        {
            var key = "throttle";
            if (Policy.IpThrottling) key += "_" + requestIdentity.ClientIp;
            if (Policy.ClientThrottling) key += "_" + requestIdentity.ClientKey;
            if (Policy.EndpointThrottling) key += "_" + requestIdentity.Endpoint;
            return key + "_" + period;
        }

        private ThrottleCounter ProcessRequest(RequestIdentity identity, RateLimitPeriod period)
        {
            string id = ComputeThrottleKey(identity, period);
            TimeSpan window = Window(period);
            lock (ProcessLocker)
            {
                var existing = Repository.FirstOrDefault(id);
                var counter = existing.HasValue && existing.Value.Timestamp + window >= DateTime.UtcNow
                    ? new ThrottleCounter { Timestamp = existing.Value.Timestamp, TotalRequests = existing.Value.TotalRequests + 1 }
                    : new ThrottleCounter { Timestamp = DateTime.UtcNow, TotalRequests = 1 };
                Repository.Save(id, counter, window);
                return counter;
            }
        }

        private bool IsWhitelisted(RequestIdentity identity)
        {
            if (Policy.IpThrottling && Policy.IpWhitelist != null && Policy.IpWhitelist.Contains(identity.ClientIp))
            {
                return true;
            }
            if (Policy.ClientThrottling && Policy.ClientWhitelist != null && Policy.ClientWhitelist.Contains(identity.ClientKey))
            {
                return true;
            }
            return Policy.EndpointThrottling && Policy.EndpointWhitelist != null && Policy.EndpointWhitelist.Any(e => Contains(identity.Endpoint, e));
        }

        private static void ApplyRule(Dictionary<RateLimitPeriod, long> rates, RateLimits rule)
        {
            foreach (RateLimitPeriod period in Enum.GetValues(typeof(RateLimitPeriod)))
            {
                long limit = rule.GetLimit(period);
                if (limit > 0)
                {
                    rates[period] = limit;
                }
            }
        }

        private static bool Contains(string value, string part)
        {
            return value != null && part != null && value.IndexOf(part, StringComparison.InvariantCultureIgnoreCase) != -1;
        }

        private static TimeSpan Window(RateLimitPeriod period)
        {
            switch (period)
            {
                case RateLimitPeriod.Second: return TimeSpan.FromSeconds(1);
                case RateLimitPeriod.Minute: return TimeSpan.FromMinutes(1);
                case RateLimitPeriod.Hour: return TimeSpan.FromHours(1);
                case RateLimitPeriod.Day: return TimeSpan.FromDays(1);
                default: return TimeSpan.FromDays(7);
            }
        }

        private static string RetryAfterSeconds(DateTime start, RateLimitPeriod period)
        {
            var seconds = (int)Math.Ceiling((start + Window(period) - DateTime.UtcNow).TotalSeconds);
            return Math.Max(seconds, 1).ToString();
        }
    }
}
