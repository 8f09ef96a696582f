/*
 * Request bodies that share vendor, customer, asset and user identifiers through a base class.
 * Each subclass adds either log messages, profiling data or a sign-in elapsed time.
 */
using Mps.Client.Mfp.WebHost.Implementation;
using System;

namespace Mps.Client.Mfp.WebHost.Model
{
    public class BaseLogRequest
    {
        public string Vendor { get; set; }
        public Guid CustomerId { get; set; }
        public string AssetId { get; set; }
        public string UserId { get; set; }
    }

    public class LogRequest : BaseLogRequest
    {
        public LogMessage[] LogMessages { get; set; }
    }

    public class ProfileRequest : BaseLogRequest
    {
        public WebBulkProfilingData ProfilingData { get; set; }
    }

    public class TelemetryRequest : BaseLogRequest
    {
        public int SignInElapsedTime { get; set; }
    }
}
