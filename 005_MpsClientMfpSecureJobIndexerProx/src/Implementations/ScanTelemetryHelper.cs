/*
 * Turns a finished scan job's document and page counts into one telemetry event and posts it to
 * the event sink service. PostScanJobEventAsync parses the counts and builds four counter keys,
 * using ResolveDestinationTypeToString for the destination part. It takes the cloud or on-premises
 * labels from the secure pull print environment, adds the assembly version, and sends the event.
 * Exceptions raised inside the try are caught there and either logged or dropped, so callers do
 * not see them.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Enums;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.EventSink;
using Evritro.Net.Http;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class ScanTelemetryHelper : IScanTelemetryHelper
    {
        private const string ScanPagesKey = "All.Scan";
        private const string MfpCloudEvent = "MFP (Cloud)";
        private const string MfpPremiseEvent = "MFP (On Premise)";
        private const string CloudSiteService = "CloudSiteService";
        private const string OnPremSiteService = "OnPremSiteService";
        /// <summary>
        /// Failures whose message contains this text are dropped silently by the catch block; every
        /// other failure is logged.
        /// </summary>
        private const string BluePrintExceptionLog = "The server returned an unexpected status code and no error factory is registered for this code: 404";

        private readonly ILogProvider _logger;
        private readonly EventSinkServiceClient _eventSinkClient;
        private readonly IExecutionEnvironment _executionEnvironment;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;

        public ScanTelemetryHelper(EventSinkServiceClient eventSinkClient,
            IExecutionEnvironment executionEnvironment,
            ISecurePullPrintEnvironment securePullPrintEnvironment,
            ILogProvider logger)
        {
            _logger = logger;
            _eventSinkClient = eventSinkClient;
            _executionEnvironment = executionEnvironment;
            _securePullPrintEnvironment = securePullPrintEnvironment;
        }

        /// <summary>
        /// The counts arrive as strings and go through int.Parse, so a null or non-numeric value
        /// throws inside the try and no event is posted.
        /// </summary>
        public async Task PostScanJobEventAsync(string documentCount, string pageCount, DestinationType destinationType, Vendor vendor, Guid customerId)
        {
            try
            {
                var destinationTypeString = ResolveDestinationTypeToString(destinationType);
                // Example with destination Email, documentCount "3" and pageCount "7": All.Scan=3,
                // All.<vendor>.Scan.Documents=3, All.Scan.Email.Documents=3,
                // All.Scan.Email.Pages=7; documentCount is parsed three times and feeds three
                // keys.
                var eventData = new Dictionary<string, int>
                {
                    { ScanPagesKey, int.Parse(documentCount) },
                    { $"{"All."}{vendor.ToString()}{".Scan.Documents"}", int.Parse(documentCount) },
                    { $"{ScanPagesKey}.{destinationTypeString}{".Documents"}", int.Parse(documentCount) },
                    { $"{ScanPagesKey}.{destinationTypeString}{".Pages"}", int.Parse(pageCount) }
                };

                var productVersion = _executionEnvironment.AssemblyVersion;
                // The event log name and the site service label below come from the same flag, so
                // they always agree on cloud versus on-premises.
                var eventLog = _securePullPrintEnvironment.IsCloudBasedSiteService ? MfpCloudEvent : MfpPremiseEvent;
                var siteService = _securePullPrintEnvironment.IsCloudBasedSiteService ? CloudSiteService : OnPremSiteService;

                // The event's additional data is a string-to-object map, so the int counters are
                // copied into one entry by entry.
                var additionalDataTelemetry = new Dictionary<string, object>();
                foreach (var item in eventData)
                {
                    additionalDataTelemetry.Add(item.Key, item.Value);
                }

                var evt = EventSinkServiceClient.CreateEvent(customerId: customerId, eventLog: eventLog, additionalDataTelemetry, siteService, productVersion);

                await _eventSinkClient.EventSink.Event.PostAsync(evt);
            }
            catch (Exception ex)
            {
                // A message containing the 404 text above skips logging entirely; any other
                // exception is logged with its full text.
                if (!ex.Message.Contains(BluePrintExceptionLog))
                {
                    _logger.Runtime.LogError(Vendor.UNSPECIFIED,
                        string.Format("[{0}.{1}] exception in PostScanJobEventAsync {2}",
                            nameof(ScanTelemetryHelper), nameof(PostScanJobEventAsync), ex));
                }
            }
        }

        /// <summary>
        /// Any destination not listed maps to "Unknown", giving keys such as All.Scan.Unknown.Pages
        /// rather than an error.
        /// </summary>
        private string ResolveDestinationTypeToString(DestinationType destinationType)
        {
            switch (destinationType)
            {
                case DestinationType.Smb: return "Folder";
                case DestinationType.OneDrive: return "MS Onedrive";
                case DestinationType.Email: return "Email";
                case DestinationType.SharePoint: return "MS SharePoint";
                default: return "Unknown";
            }
        }
    }
}
