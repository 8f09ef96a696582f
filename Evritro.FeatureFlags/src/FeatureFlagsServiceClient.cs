using System.Collections.Generic;
using Evritro.FeatureFlags.Flags;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Serialization.Json;

namespace Evritro.FeatureFlags
{
    /// <summary>
    /// Client of the feature-flag service.
    /// </summary>
    public class FeatureFlagsServiceClient : BaseRequestBuilder
    {
        public FlagsRequestBuilder Flags => new FlagsRequestBuilder(PathParameters, RequestAdapter);

        public FeatureFlagsServiceClient(IRequestAdapter requestAdapter, string baseUrl = null)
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
    }
}
