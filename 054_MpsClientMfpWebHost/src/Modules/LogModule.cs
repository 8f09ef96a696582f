/*
 * Accepts client-side log messages, profiling checkpoints and sign-in timings over HTTP and
 * forwards them to the runtime logger, the profiling service and the sign-in telemetry helper.
 * Three POST routes each bind the request body to a model and call a private handler, and each
 * handler that returns replies with 200 OK. Submit opens a customer context for the whole batch,
 * converts the vendor once and passes every message to Log. Log maps the six client levels onto
 * three logger calls.
 */
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.SecureJobIndexerProxy;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Mps.Client.Mfp.WebHost.Helpers;
using Mps.Client.Mfp.WebHost.Model;
using Nancy;
using Nancy.ModelBinding;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.WebHost.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.WebHost.Modules
{
   public class LogModule : NancyModule
    {
        private readonly ILogProvider _logger;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IProfilingService _profilingService;
        private readonly ISignInTelemetryHelper _signInTelemetryHelper;

        /// <summary>
        /// Only the logger is checked for null; the other three dependencies are stored as passed.
        /// </summary>
        public LogModule(ILogProvider logger, IProfilingService profilingService, ICustomerContextHelper customerContextHelper, ISignInTelemetryHelper signInTelemetryHelper)
        {
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _profilingService = profilingService;
            _customerContextHelper = customerContextHelper;
            _signInTelemetryHelper = signInTelemetryHelper;
            // Each route builds its model with Nancy model binding before the handler runs, so
            // handlers receive the bound object rather than the route parameters.
            Post["api/log/submit"] = parameters => Submit(this.Bind<LogRequest>());
            Post["api/log/profilebulk"] = parameters => ProfileBulk(this.Bind<ProfileRequest>());
            Post["api/log/telemetry-logintime"] = parameters => PostSignInTelemetryEventAsync(this.Bind<TelemetryRequest>());
        }

        private Response Submit(LogRequest logRequest)
        {
            Response response = null;
            try
            {
                // The customer context is disposed when the using block exits, including on the
                // early return for an empty batch.
                using (_customerContextHelper.BeginCustomerContext(logRequest.CustomerId, logRequest.AssetId, logRequest.UserId))
                {
                    // The OK response is created before validation, so an empty or missing message
                    // list is logged as an error yet still answered with 200.
                    response = new Response { StatusCode = HttpStatusCode.OK };
                    if (logRequest == null || logRequest.LogMessages == null || logRequest.LogMessages.Length == 0)
                    {
                        _logger.Runtime.LogError(Vendor.Unspecified, "Log submitted with invalid request");
                        return response;
                    }

                    // The vendor is converted once and shared by every message in the batch.
                    var vendor = logRequest.Vendor.ToVendor();
                    Array.ForEach(
                        logRequest.LogMessages, 
                        logMessage => Log(vendor, logMessage));

                    return response;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under Vendor.Unspecified and still answered with 200 OK, so
                // the client cannot tell from the status code that logging failed.
                _logger.Runtime.LogError(Vendor.Unspecified, ex, "Error servicing Log request.");
                return new Response
                {
                    StatusCode = HttpStatusCode.OK
                };
            }
        }

        private Response ProfileBulk(ProfileRequest profileRequest)
        {
            // The client time offset is derived first, and the checkpoint timestamps are corrected
            // in place with it before the whole set is recorded against the asset.
            var clientTimeOffSet = ProfilingHelper.CalculateClientTimeOffset(profileRequest.ProfilingData.TimeOffset);
            ProfilingHelper.CorrectLogDateTimesGivenOffset(clientTimeOffSet, profileRequest.ProfilingData.Checkpoints);

            _profilingService.BulkRecordCheckpoints(profileRequest.AssetId, profileRequest.ProfilingData.ToBulkProfilingData());
            return new Response { StatusCode = HttpStatusCode.OK };
        }

        private Response PostSignInTelemetryEventAsync(TelemetryRequest telemetryRequest)
        {
            var vendor = telemetryRequest.Vendor.ToVendor();
            // The elapsed time is cast to long before it is passed on together with the customer
            // and the converted vendor.
            _signInTelemetryHelper.PostSignInEventAsync((long)telemetryRequest.SignInElapsedTime, telemetryRequest.CustomerId, vendor);
            return new Response { StatusCode = HttpStatusCode.OK };
        }

        /// <summary>
        /// Levels fall into pairs. For example, a Warn message goes through plain Log and a Debug
        /// message goes through LogVerbose. A level outside the six listed cases is written
        /// nowhere.
        /// </summary>
        private void Log(Vendor vendor, LogMessage logMessage)
        {
            switch (logMessage.Level)
            {
                case LogLevel.Error:
                case LogLevel.Fatal:
                    _logger.Runtime.LogError(vendor, logMessage.Message);
                    break;
                case LogLevel.Info:
                case LogLevel.Warn:
                    _logger.Runtime.Log(vendor, logMessage.Message);
                    break;
                case LogLevel.Trace:
                case LogLevel.Debug:
                    _logger.Runtime.LogVerbose(vendor, logMessage.Message);
                    break;
            }
        }
    }
}
