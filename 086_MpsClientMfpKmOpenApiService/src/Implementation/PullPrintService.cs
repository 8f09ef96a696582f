/*
 * Hosts a pull-print browser server from the SequencePull SDK, set up from the KM environment, and
 * answers its callbacks. Start and Stop wrap StartService and StopService. Those two return a bool
 * and an error message instead of throwing, and the wrappers log any failure. When a session
 * begins, the handler loads the stored session keyed by the registration node GUID, records the
 * SDK session ID on it and saves it. It reports the outcome back through e.Response.Result. The
 * authentication and print-limit callbacks log the call and reply with success.
 */
using System;
using System.IO;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.OpenApiService.Extensions;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mfp.Services.Lib.Session;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    public class PullPrintService : IPullPrintService, IDisposable
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// Created once in the constructor; StartService also reads its CertificateFilePath to
        /// check the certificate before starting.
        /// </summary>
        private readonly PullPrintBrowserServer _pullPrintBrowserServer;
        private readonly ISessionService _sessionService;

        public PullPrintService(
            ILogProvider logger,
            IKmEnvironment kmEnvironment,
            ISessionService sessionService)
        {
            _logger = logger;
            _sessionService = sessionService;

            _pullPrintBrowserServer = new PullPrintBrowserServer
            {
                CertificateFilePath = kmEnvironment.OpenApiCertificateFilePath,
                Ssl = kmEnvironment.UseSsl,
                Port = kmEnvironment.PullPrintListeningPort
            };
            // Handlers are attached here in the constructor, before any call to StartService.
            _pullPrintBrowserServer.ApplicationAuthenticate += OnBrowserApplicationAuthenticate;
            _pullPrintBrowserServer.SessionBegin += OnSessionBegin;
            _pullPrintBrowserServer.PrintLimitNotify += OnPrintLimitNotify;
            _pullPrintBrowserServer.SessionEnd += OnSessionEnd;
        }

        public bool StartService(out string errorMsg)
        {
            errorMsg = string.Empty;

            // A missing certificate file returns false with a message naming the cause, and the
            // SDK server is never started.
            if (File.Exists(_pullPrintBrowserServer.CertificateFilePath) == false)
            {
                errorMsg = "[PullPrintService.StartService] Pull Print Application server certificate file not found.";
                return false;
            }

            // Any exception from the SDK start is turned into false plus a message that includes
            // e.Message.
            try
            {
                _pullPrintBrowserServer.StartService();
            }
            catch (Exception e)
            {
                errorMsg = "[PullPrintService.StartService]: Failed to start PullPrintBrowser service. Error: " +
                           e.Message;
                return false;
            }

            return true;
        }

        public bool StopService(out string errorMsg)
        {
            errorMsg = string.Empty;
            try
            {
                _pullPrintBrowserServer.StopService();
            }
            catch (Exception e)
            {
                errorMsg = "[PullPrintService.StopService] Failed to stop PullPrintBrowser service. Error: " + e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the server's own IsStarted flag, so it reflects the SDK state rather than the
        /// result of the last StartService call.
        /// </summary>
        public bool IsServiceStarted()
        {
            return _pullPrintBrowserServer.IsStarted;
        }

        public void Start()
        {
            // A failure is only logged, so callers of Start, such as the service manager, carry on
            // regardless.
            if (!StartService(out var errorMsg))
            {
                _logger.Runtime.LogError(Vendor.Other, "Failed to Start KM PullPrintBrowser service: {0}", errorMsg);
            }
        }

        public void Stop()
        {
            if (!StopService(out var errorMsg))
            {
                _logger.Runtime.LogError(Vendor.Other, "Failed to Stop KM PullPrintBrowser service: {0}", errorMsg);
            }
        }

        public void Dispose()
        {
        }

        private void OnSessionBegin(object sender, SessionBeginEventArgs e)
        {
            try
            {
                // The async session calls are blocked on because the SDK handler returns void and
                // must set e.Response.Result before it returns. If Node is not a valid GUID, new
                // Guid throws, the catch below handles it and the result is set to false.
                var session = KmSession.Convert(_sessionService.GetSessionAsync(new Guid(e.Request.BaseObject.ApplicationRegistration.Node)).ConfigureAwait(false).GetAwaiter().GetResult());
                session.EngineSessionId = e.Request.SessionID;
                _sessionService.SaveSessionAsync(session).ConfigureAwait(false).GetAwaiter().GetResult();
                e.Response.Result = true;
                _logger.Runtime.Log(Vendor.Other, "[PullPrintService.OnSessionBegin], SessionId:{0}", session.EngineSessionId);
            }
            catch (Exception x)
            {
                _logger.Runtime.LogError(Vendor.Other, x, "[PullPrintService.OnSessionBegin] Failed to fetch or create a session.");
                // Any failure in the lookup, conversion or save reports false to the SDK instead
                // of letting the exception escape the event.
                e.Response.Result = false;
            }
        }

        private void OnBrowserApplicationAuthenticate(object sender, ApplicationAuthenticateEventArgs e)
        {
            _logger.Runtime.Log(Vendor.Other, "[PullPrintService.OnBrowserApplicationAuthenticate]");
            e.Response.UserName = "TEST";
            e.Response.Result = true;
        }

        private void OnPrintLimitNotify(object sender, PrintLimitNotifyEventArgs e)
        {
            // Print-limit notifications are logged and acknowledged with true; the request is not
            // read.
            _logger.Runtime.Log(Vendor.Other, "[PullPrintService.OnPrintLimitNotify]");
            e.Response.Result = true;
        }

        #region Event Handlers (not being used)

        private void OnSessionEnd(object sender, SessionEndEventArgs e)
        {
        }

        #endregion
    }
}
