using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evritro.EventSink.Models;
using Microsoft.Kiota.Abstractions;

namespace Evritro.EventSink.EventSink
{
    /// <summary>
    /// Builds and executes requests for operations under /eventsink
    /// </summary>
    public class EventSinkRequestBuilder : BaseRequestBuilder
    {
        public EventRequestBuilder Event => new EventRequestBuilder(PathParameters, RequestAdapter);

        public EventSinkRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter)
            : base(requestAdapter, "{+baseurl}/eventsink", pathParameters)
        {
        }
    }

    /// <summary>
    /// Builds and executes requests for operations under /eventsink/event
    /// </summary>
    public class EventRequestBuilder : BaseRequestBuilder
    {
        public EventRequestBuilder(Dictionary<string, object> pathParameters, IRequestAdapter requestAdapter)
            : base(requestAdapter, "{+baseurl}/eventsink/event", pathParameters)
        {
        }

        /// <summary>
        /// Posts one event. Any answer other than success throws an ApiException.
        /// </summary>
        public async Task PostAsync(TelemetryEvent body, CancellationToken cancellationToken = default)
        {
            var requestInfo = ToPostRequestInformation(body);
            await RequestAdapter.SendNoContentAsync(requestInfo, null, cancellationToken).ConfigureAwait(false);
        }

        public RequestInformation ToPostRequestInformation(TelemetryEvent body)
        {
            var requestInfo = new RequestInformation(Method.POST, UrlTemplate, PathParameters);
            requestInfo.Headers.TryAdd("Accept", "application/json");
            requestInfo.SetContentFromParsable(RequestAdapter, "application/json", body);
            return requestInfo;
        }
    }
}
