/*
 * Sends one telemetry event per user sign-in to the event sink service. PostSignInEventAsync
 * records an occurrence count of one and the given login time, under both overall keys and
 * vendor-specific keys. It picks cloud or on-premises labels from the secure pull print
 * environment and posts the event. Exceptions are caught inside the method and logged only when
 * cloud authentication is in use.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.EventSink;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class SignInTelemetryHelper : ISignInTelemetryHelper
    {
        private const string EventLogCloud = "MFP (Cloud)";

        private const string EventLogOnPrem = "MFP (On Premise)";

        /// <summary>
        /// Every event reports exactly one sign-in, stored as a string like the time value.
        /// </summary>
        private const string SignInCount = "1";

        private const string SignInCountLog = "All.Sign in occurences";
        private const string SigninTimeAbosulteLog = "All.Sign in time#absolute";

        private const string CloudSiteServiceLog = "CloudSiteService";

        private const string BluePrintExceptionLog = "The server returned an unexpected status code and no error factory is registered for this code: 404";

        private readonly EventSinkServiceClient _eventSinkClient;

        private readonly IExecutionEnvironment _executionEnvironment;

        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;

        private readonly ILogProvider _logger;

        public SignInTelemetryHelper(EventSinkServiceClient eventSinkClient,
            IExecutionEnvironment executionEnvironment,
            ISecurePullPrintEnvironment securePullPrintEnvironment,
            ILogProvider logger)
        {
            _eventSinkClient = eventSinkClient;
            _executionEnvironment = executionEnvironment;
            _securePullPrintEnvironment = securePullPrintEnvironment;
            _logger = logger;
        }

        /// <summary>
        /// Posts SignIn event 
        /// </summary>
        public async Task PostSignInEventAsync(long loginTime, Guid customerId, Vendor vendor)
        {
            try
            {
                var siteService = _securePullPrintEnvironment.IsCloudBasedSiteService ? CloudSiteServiceLog : "OnPremSiteService";
                var eventLog = _securePullPrintEnvironment.IsCloudBasedSiteService ? EventLogCloud : EventLogOnPrem;

                var vendorString = vendor.ToString();
                var signInData = new SignInData
                {
                    AllSigninOccurences = SignInCount,
                    AllSigninTimeAbsolute = loginTime.ToString(),
                };

                // Example with loginTime 1500: All.Sign in occurences="1", All.Sign in
                // time#absolute="1500", All.<vendor>.Sign in occurences="1" and All.<vendor>.Sign
                // in time#absolute="1500". Unlike the scan counters, these values stay strings.
                var eventData = new Dictionary<string, string>
                {
                    { SignInCountLog, signInData.AllSigninOccurences },
                    { SigninTimeAbosulteLog, signInData.AllSigninTimeAbsolute },
                    { $"All.{vendorString}.Sign in occurences", signInData.AllSigninOccurences },
                    { $"All.{vendorString}.Sign in time#absolute", signInData.AllSigninTimeAbsolute }
                };

                var additionalDataTelemetry = new Dictionary<string, object>();
                foreach (var item in eventData)
                {
                    additionalDataTelemetry.Add(item.Key, item.Value);
                }

                // Unlike the scan event, no product version argument is passed here.
                var evt = EventSinkServiceClient.CreateEvent(
                    customerId: customerId,
                    eventLog: eventLog,
                    additionalDataTelemetry,
                    siteService
                    );

                await _eventSinkClient.EventSink.Event.PostAsync(evt);
            }
            catch (Exception ex)
            {
                // When cloud authentication is off, a failed post is dropped with no log entry at
                // all.
                if (_securePullPrintEnvironment.UseCloudAuthentication)
                {
                    _logger.Runtime.LogError(vendor, ex, $"[{nameof(SignInTelemetryHelper)}.{nameof(PostSignInEventAsync)}] Exception caught {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Holds the two string values before they are copied into the key map, so both the overall
        /// and the vendor keys get identical values.
        /// </summary>
        public class SignInData
        {
            public string AllSigninOccurences { get; set; }

            public string AllSigninTimeAbsolute { get; set; }
        }
    }
}
