/*
 * Routes HTTP service client tracing callbacks into the deployment log. Method entry and exit,
 * sent requests, received responses and information messages become verbose entries. Each entry
 * carries the invocation id, so the lines for one call can be matched up. Errors are logged at
 * error level, and configuration callbacks are ignored.
 */
using Evritro.Net.Http;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Rest;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class ServiceClientTracingLogAdapter : IServiceClientTracingInterceptor
    {
        private ILogProvider _logger;

        public ServiceClientTracingLogAdapter(ILogProvider logger)
        {
            _logger = logger;
        }

        public void Configuration(string source, string name, string value)
        {
        }

        public void EnterMethod(string invocationId, object instance, string method, IDictionary<string, object> parameters)
        {
            _logger.Deployment.LogVerbose(Vendor.UNSPECIFIED, "Start Request " + invocationId + " for method " + method);
        }

        public void ExitMethod(string invocationId, object returnValue)
        {
            _logger.Deployment.LogVerbose(Vendor.UNSPECIFIED, "End Request " + invocationId);
        }

        public void Information(string message)
        {
            _logger.Deployment.LogVerbose(Vendor.UNSPECIFIED, message);
        }

        public void ReceiveResponse(string invocationId, HttpResponseMessage response)
        {
            // A null response logs an empty text after the colon instead of throwing; otherwise
            // the whole response is formatted by AsFormattedString.
            var responseString = response?.AsFormattedString();
            _logger.Deployment.LogVerbose(Vendor.UNSPECIFIED, "...ReceiveResponse " + invocationId + " : " + responseString);
        }

        public void SendRequest(string invocationId, HttpRequestMessage request)
        {
            // Only the HTTP method and URI are written, so request headers and body stay out of
            // the log; a null request logs an empty text.
            var requestString = request == null ? null : $"{request.Method} {request.RequestUri}";
            _logger.Deployment.LogVerbose(Vendor.UNSPECIFIED, "...SendRequest " + invocationId + " : " + requestString);
        }

        public void TraceError(string invocationId, Exception exception)
        {
            _logger.Deployment.LogError(Vendor.UNSPECIFIED, $"....Error {invocationId} : {exception}");
        }
    }
}
