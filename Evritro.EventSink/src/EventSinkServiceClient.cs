using System;
using System.Collections.Generic;
using Evritro.EventSink.EventSink;
using Evritro.EventSink.Models;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Serialization.Json;

namespace Evritro.EventSink
{
    /// <summary>
    /// Client of the telemetry event sink service.
    /// </summary>
    public class EventSinkServiceClient : BaseRequestBuilder
    {
        public EventSinkRequestBuilder EventSink => new EventSinkRequestBuilder(PathParameters, RequestAdapter);

        public EventSinkServiceClient(IRequestAdapter requestAdapter, string baseUrl = null)
            : base(requestAdapter, "{+baseurl}", new Dictionary<string, object>())
        {
            ApiClientBuilder.RegisterDefaultSerializer<JsonSerializationWriterFactory>();
            ApiClientBuilder.RegisterDefaultDeserializer<JsonParseNodeFactory>();
            if (!string.IsNullOrEmpty(baseUrl))
            {
                RequestAdapter.BaseUrl = baseUrl;
            }
            PathParameters["baseurl"] = RequestAdapter.BaseUrl;
        }

        /// <summary>
        /// Builds one telemetry event for a customer: its metrics go under "metrics", the optional
        /// informational ones under "informationalMetrics".
        /// </summary>
        public static TelemetryEvent CreateEvent(
            Guid customerId,
            string eventLog,
            IDictionary<string, object> metrics,
            string siteService,
            string productVersion = null,
            IDictionary<string, object> informationalMetrics = null,
            string origin = null,
            DateTimeOffset? occurredAt = null)
        {
            return new TelemetryEvent
            {
                CustomerId = customerId,
                EventLog = eventLog,
                Metrics = metrics != null ? new Dictionary<string, object>(metrics) : new Dictionary<string, object>(),
                InformationalMetrics = informationalMetrics != null ? new Dictionary<string, object>(informationalMetrics) : null,
                SiteService = siteService,
                ProductVersion = productVersion,
                Origin = origin,
                OccurredAt = occurredAt ?? DateTimeOffset.UtcNow
            };
        }
    }
}
