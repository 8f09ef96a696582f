/*
 * Serves /api/authinterlock, where a POST reads the asset id from the bound request and a GET
 * reads it from the query string, and both go through one shared handler. The handler parses the
 * id as a Guid, asks the card-event actions service to act on every event for that asset, and
 * returns the results as JSON text. A malformed id or any thrown exception produces 400 Bad
 * Request.
 */
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Nancy;
using Nancy.ModelBinding;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.WebHost.Modules
{
    public class InterlockRequest
    {
        public string assetId { get; set; }
    }

    public class AuthInterlockModule : NancyModule
    {
        private readonly ILogProvider _logger;
        private readonly ICardEventActions _messagesManager;
        private readonly IEnumerable<IEventPublisher> _eventPublishers;

        public AuthInterlockModule(ILogProvider logger, ICardEventActions messagesManager, IEnumerable<IEventPublisher> eventPublishers)
        {
            _logger = logger;
            _messagesManager = messagesManager;
            _eventPublishers = eventPublishers ?? Enumerable.Empty<IEventPublisher>();

            Post["/api/authinterlock", true] = async (parameters, ct) =>
            {
                return await Interlock(this.Bind<InterlockRequest>());
            };

            Get["/api/authinterlock", true] = async (parameters, ct) =>
            {
                var query = Request.Query;
                // When the query has no assetId, the request's assetId stays null, which the Guid
                // parse below rejects with 400.
                var request = query.assetId.HasValue
                    ? new InterlockRequest { assetId = query.assetId }
                    : new InterlockRequest { };

                return await Interlock(request);
            };
        }

        private async Task<Response> Interlock(InterlockRequest request)
        {
            const string methodName = nameof(AuthInterlockModule) + "." + nameof(Interlock);
            try
            {
                Guid assetGuid;
                // Null, empty or malformed ids such as "abc" return 400 before any logging or
                // service call.
                if (!Guid.TryParse(request.assetId, out assetGuid))
                {
                    return HttpStatusCode.BadRequest;
                }

                _logger.Runtime.LogVerbose(Vendor.Mfp, $"[{methodName}] Received request, assetId: {request.assetId}");

                var results = await _messagesManager.ActionAllForAssetAsync(assetGuid);

                // A null result serializes to the JSON literal null, and the count in the log
                // below is then blank.
                var response = JsonConvert.SerializeObject(results);

                _logger.Runtime.LogVerbose(Vendor.Mfp, $"[{methodName}] Returning response, assetId: {request.assetId}, {$"number of events found: {results?.Count}, results: {response}"}");

                return Response.AsText(response, "application/json");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Mfp, ex, $"[{methodName}] Error servicing interlock request.");
                // Service or serialization failures are logged and reported as 400 rather than a
                // server error.
                return HttpStatusCode.BadRequest;
            }
        }
    }
}
