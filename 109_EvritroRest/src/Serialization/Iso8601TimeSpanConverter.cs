using System;
using System.Xml;
using Newtonsoft.Json;

namespace Evritro.Rest.Serialization
{
    /// <summary>
    /// Writes and reads TimeSpan as an ISO 8601 duration, e.g. 90 minutes as "PT1H30M".
    /// </summary>
    public class Iso8601TimeSpanConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(TimeSpan) || objectType == typeof(TimeSpan?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return objectType == typeof(TimeSpan?) ? (object)null : default(TimeSpan);
            }

            return XmlConvert.ToTimeSpan(Convert.ToString(reader.Value));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(XmlConvert.ToString((TimeSpan)value));
        }
    }
}
