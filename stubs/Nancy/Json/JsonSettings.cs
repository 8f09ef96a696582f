// Stand-in for Nancy: how JSON responses and bound bodies are (de)serialized (camel case unless casing is retained).
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Nancy.Json
{
    public static class JsonSettings
    {
        public static bool RetainCasing { get; set; }

        public static JsonSerializerSettings SerializerSettings => new JsonSerializerSettings
        {
            ContractResolver = RetainCasing
                ? new DefaultContractResolver()
                : new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy { ProcessDictionaryKeys = false } }
        };
    }
}
