using System;
using System.Collections.Generic;
using Microsoft.Kiota.Abstractions.Serialization;

namespace Evritro.EventSink.Models
{
    public class TelemetryEvent : IParsable
    {
        public Guid? CustomerId { get; set; }
        public string EventLog { get; set; }
        public IDictionary<string, object> Metrics { get; set; }
        public IDictionary<string, object> InformationalMetrics { get; set; }
        public string SiteService { get; set; }
        public string ProductVersion { get; set; }
        public string Origin { get; set; }
        public DateTimeOffset? OccurredAt { get; set; }

        public static TelemetryEvent CreateFromDiscriminatorValue(IParseNode parseNode) => new TelemetryEvent();

        public IDictionary<string, Action<IParseNode>> GetFieldDeserializers()
        {
            return new Dictionary<string, Action<IParseNode>>
            {
                { "customerId", n => CustomerId = n.GetGuidValue() },
                { "eventLog", n => EventLog = n.GetStringValue() },
                { "siteService", n => SiteService = n.GetStringValue() },
                { "productVersion", n => ProductVersion = n.GetStringValue() },
                { "origin", n => Origin = n.GetStringValue() },
                { "occurredAt", n => OccurredAt = n.GetDateTimeOffsetValue() },
            };
        }

        public void Serialize(ISerializationWriter writer)
        {
            if (writer == null) throw new ArgumentNullException(nameof(writer));
            writer.WriteGuidValue("customerId", CustomerId);
            writer.WriteStringValue("eventLog", EventLog);
            if (Metrics != null) writer.WriteObjectValue("metrics", new MetricSet(Metrics));
            if (InformationalMetrics != null) writer.WriteObjectValue("informationalMetrics", new MetricSet(InformationalMetrics));
            writer.WriteStringValue("siteService", SiteService);
            writer.WriteStringValue("productVersion", ProductVersion);
            writer.WriteStringValue("origin", Origin);
            writer.WriteDateTimeOffsetValue("occurredAt", OccurredAt);
        }

        /// <summary>
        /// Writes a name/value map as a JSON object.
        /// </summary>
        private sealed class MetricSet : IParsable
        {
            private readonly IDictionary<string, object> _values;

            public MetricSet(IDictionary<string, object> values) => _values = values;

            public IDictionary<string, Action<IParseNode>> GetFieldDeserializers() => new Dictionary<string, Action<IParseNode>>();

            public void Serialize(ISerializationWriter writer) => writer.WriteAdditionalData(_values);
        }
    }
}
