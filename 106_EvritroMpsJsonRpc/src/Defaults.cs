/*
 * Supplies shared, replaceable Json.NET settings. Serialization writes indented ISO/UTC dates,
 * drops nulls and skips reference loops. Deserialization reads ISO/UTC dates with type name
 * handling off.
 */
using Newtonsoft.Json;

namespace Evritro.Mps.JsonRpc
{
    public static class Defaults
    {
        public static JsonSerializerSettings SerializationSettings { get; set; } = new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            NullValueHandling = NullValueHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        /// <summary>
        /// The service host builds its argument serializer from this property on every request, so
        /// replacing it affects later calls.
        /// </summary>
        public static JsonSerializerSettings DeserializationSettings { get; set; } = new JsonSerializerSettings
        {
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            NullValueHandling = NullValueHandling.Ignore,
            ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
            TypeNameHandling = TypeNameHandling.None
        };
    }
}
