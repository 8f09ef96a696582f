/*
 * Turns the document and page counts of a finished print job into one analytics event and posts it
 * to the event sink service. Each event carries four metrics: overall documents and pages, plus
 * the same pair under keys that include the vendor name. The event name and site-service tag
 * depend on whether the site service is cloud-based, and the package version comes from the
 * execution environment. Failures never reach the caller; they are logged only when cloud
 * authentication is in use.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.EventSink;
using Evritro.EventSink.Models;
using ElteLix.Mps.Client.Mfp;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    /// <summary>
    /// Helper class to handle telemetry and event sink operations for print jobs
    /// </summary>
    public class PrintTelemetryHelper : IPrintTelemetryHelper
    {
        private readonly EventSinkServiceClient _eventSinkClient;
        private readonly ILogProvider _logger;
        private readonly IExecutionEnvironment _executionEnvironment;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;
        private const string CloudSiteService = "CloudSiteService";
        private const string OnPremSiteService = "OnPremSiteService";
        private const string MfpCloudEvent = "MFP (Cloud)";
        private const string MfpPremiseEvent = "MFP (On Premise)";
        private const string PrintPagesKey = "All.Print. PagesPrinted";
        private const string PrintDocumentsKey = "All.Print. Documents Printed";
        private const string BluePrintExceptionLog = "The server returned an unexpected status code and no error factory is registered for this code: 404";

        public PrintTelemetryHelper(
            EventSinkServiceClient eventSinkClient,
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
        /// Post print job analytics event to event sink for telemetry and usage tracking
        /// </summary>
        /// <param name="documentCount">Number of documents printed</param>
        /// <param name="pageCount">Number of pages printed</param>
        /// <param name="vendor">Vendor type of the printer</param>
        /// <param name="customerId">The customer/tenant ID</param>
        /// <returns>Task representing async operation</returns>
        public async Task PostPrintJobEventAsync(
            string documentCount,
            string pageCount,
            Constants.Vendor vendor,
            Guid customerId)
        {
            try
            {
                // Vendor keys embed the enum member name, so a vendor member named Acme gives
                // "All.Acme.Print. Documents Printed", which stays distinct from the overall keys.
                var vendorPrintDocumentsKey = "All." + vendor.ToString() + ".Print. Documents Printed";
                var vendorPrintPagesKey = "All." + vendor.ToString() + ".Print. PagesPrinted";
                var pkgVersion = _executionEnvironment.AssemblyVersion;
                // The same flag picks both the event name and the site-service tag, so the two
                // always agree.
                var eventName = _securePullPrintEnvironment.IsCloudBasedSiteService
                    ? MfpCloudEvent
                    : MfpPremiseEvent;
                var siteServiceVersion = _securePullPrintEnvironment.IsCloudBasedSiteService
                    ? CloudSiteService
                    : OnPremSiteService;

                var eventMetrics = new Dictionary<string, int>();
                // int.Parse throws on non-numeric input, such as the empty string the legacy page
                // counter can return; that lands in the catch below and no event is posted.
                eventMetrics.Add(PrintDocumentsKey, int.Parse(documentCount));
                eventMetrics.Add(PrintPagesKey, int.Parse(pageCount));
                eventMetrics.Add(vendorPrintDocumentsKey, int.Parse(documentCount));
                eventMetrics.Add(vendorPrintPagesKey, int.Parse(pageCount));

                // Each integer count is boxed into the object-valued dictionary that is passed to
                // CreateEvent.
                var eventMetricsDictionary = new Dictionary<string, object>();
                foreach (var kvp in eventMetrics)
                {
                    eventMetricsDictionary.Add(kvp.Key, kvp.Value);
                }

                var eventToPost = EventSinkServiceClient.CreateEvent(
                    customerId,
                    eventName,
                    eventMetricsDictionary,
                    siteServiceVersion,
                    pkgVersion,
                    null,  // informationalMetrics
                    null,  // origin
                    null);

                // Posting is awaited, so network or HTTP errors surface inside this try.
                await _eventSinkClient.EventSink.Event.PostAsync(eventToPost);
            }
            catch (Exception ex)
            {
                // Only log cloud-related exceptions, ignore on-premise telemetry failures
                if (_securePullPrintEnvironment.UseCloudAuthentication)
                {
                    // The check uses UseCloudAuthentication, not the IsCloudBasedSiteService flag
                    // that chose the event name above.
                    _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                        $"[{nameof(PrintTelemetryHelper)}.{nameof(PostPrintJobEventAsync)}] exception in PostPrintJobEventAsync {ex}");
                }
            }
        }
    }
}
