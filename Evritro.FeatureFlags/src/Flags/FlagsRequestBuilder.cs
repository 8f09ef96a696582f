using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evritro.FeatureFlags.Models;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Serialization;

namespace Evritro.FeatureFlags.Flags
{
    /// <summary>
    /// Builds and executes requests for operations under /flags
    /// </summary>
    public class FlagsRequestBuilder : BaseRequestBuilder
    {
        public FlagsRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter)
            : base(requestAdapter, "{+baseurl}/flags", pathParameters)
        {
        }

        public WithFlagKeyItemRequestBuilder this[string flagKey]
        {
            get
            {
                var urlTplParams = new Dictionary<string, object>(PathParameters);
                urlTplParams["flagKey"] = flagKey;
                return new WithFlagKeyItemRequestBuilder(urlTplParams, RequestAdapter);
            }
        }
    }

    /// <summary>
    /// Builds and executes requests for operations under /flags/{flagKey}
    /// </summary>
    public class WithFlagKeyItemRequestBuilder : BaseRequestBuilder
    {
        public WithFlagKeyItemRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter)
            : base(requestAdapter, "{+baseurl}/flags/{flagKey}", pathParameters)
        {
        }

        public EvaluateRequestBuilder Evaluate => new EvaluateRequestBuilder(PathParameters, RequestAdapter);
    }

    /// <summary>
    /// Builds and executes requests for operations under /flags/{flagKey}/evaluate
    /// </summary>
    public class EvaluateRequestBuilder : BaseRequestBuilder
    {
        public EvaluateRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter)
            : base(requestAdapter, "{+baseurl}/flags/{flagKey}/evaluate", pathParameters)
        {
        }

        /// <summary>
        /// Evaluates the flag for the given context. Any answer other than success throws an ApiException.
        /// </summary>
        public Task<FlagEvaluation> PostAsync(FlagEvaluationRequest body, CancellationToken cancellationToken = default)
        {
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            requestInfo.Headers.TryAdd("Accept", "application/json");
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return RequestAdapter.SendAsync<FlagEvaluation>(requestInfo, FlagEvaluation.CreateFromDiscriminatorValue, null, cancellationToken);
        }
    }
}
