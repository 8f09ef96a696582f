/*
 * Lets WebApiThrottle write its blocked-request entries to a Microsoft ILogger at Information
 * level.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Microsoft.Extensions.Logging;
using WebApiThrottle;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class WebApiThrottleLogger : IWebApiThrottleLogger, IThrottleLogger
    {
        private readonly ILogger<WebApiThrottleLogger> _logger;

        public WebApiThrottleLogger(ILogger<WebApiThrottleLogger> logger)
        {
            _logger = logger;
        }

        public void Log(ThrottleLogEntry entry)
        {
            // Each entry logs the date, request id, client IP, the limit and its period, and the
            // request count.
            _logger.LogInformation($"WebApiThrottle: {entry.LogDate} Request {entry.RequestId} from {entry.ClientIp} has been throttled (blocked), quota {entry.RateLimit}/{entry.RateLimitPeriod} exceeded by {entry.TotalRequests}",
                    entry.Request);
        }
    }
}
