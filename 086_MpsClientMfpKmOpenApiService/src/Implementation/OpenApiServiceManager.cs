/*
 * Sets the process-wide OpenAPI SDK settings and then starts and stops two child services, but
 * only when the secure pull print environment is not cloud based. The constructor decides that
 * once. When it is enabled, the constructor writes log, server, client, authentication and version
 * settings into the static SDKServicePointManager and keeps references to the authentication
 * browser service and the pull print service. Start and Stop then pass the call on to both
 * services in the same order. When it is disabled, the constructor writes no SDK settings and
 * keeps no services, and Start and Stop do nothing.
 */
using System.IO;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using DRADEVIO.OpenAPISDK.CommonLibrary.Error;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using System;


namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    public class OpenApiServiceManager : IOpenApiServiceManager, IChildService, IDisposable
    {
        private readonly IAuthenticationBrowserService _authenticationBrowserService;
        private readonly IPullPrintService _pullPrintService;
        /// <summary>
        /// Fixed at construction; the two service fields are assigned only when this is true, and
        /// every later use of them checks it first.
        /// </summary>
        private readonly bool _isEnabled;

        public OpenApiServiceManager(Func<string, ILoggerConfig> configReader,
           ILogProvider logger, 
           IKmEnvironment kmEnvironment,
           IAuthenticationBrowserService authBrowserService,
           IPullPrintService pullPrintService,
           ISecurePullPrintEnvironment sppEnvironment)
        {
            // A cloud-based site service turns the whole manager off.
            _isEnabled = !sppEnvironment.IsCloudBasedSiteService;

            if ( _isEnabled )
            {
                // SDK logs go to a KM subfolder under the log path returned by the config reader.
                var outputLogDirectory = Path.Combine(configReader("").LogPath, "KM");
                var openApiLogLevel = kmEnvironment.OpenApiLogLevel;

                // SDKServicePointManager is static, so these values are shared by the whole
                // process rather than held by this instance.
                SDKServicePointManager.Log.OutputDirectory = outputLogDirectory;
                SDKServicePointManager.Log.LogLevel = openApiLogLevel;

                SDKServicePointManager.Server.ReceiveTimeout = 30000;
                SDKServicePointManager.Server.KeepAliveTimeout = 30000;
                SDKServicePointManager.Server.CertificateFilePath = kmEnvironment.OpenApiCertificateFilePath;
                // The server and the client sides both use RemoteDevicePort.
                SDKServicePointManager.Server.Port = kmEnvironment.RemoteDevicePort;
                SDKServicePointManager.Client.UseDeviceDescription = false;
                SDKServicePointManager.Client.Port = kmEnvironment.RemoteDevicePort;
                SDKServicePointManager.Client.Ssl = kmEnvironment.UseSsl;
                // ServerTimeOut is scaled by 1000, so a setting of 30 gives a RequestTimeout of
                // 30000, which matches the literal server timeouts above.
                SDKServicePointManager.Client.RequestTimeout = kmEnvironment.ServerTimeOut * 1000;
                SDKServicePointManager.Client.CertificateFile = kmEnvironment.ClientCertificateFilePath;
                SDKServicePointManager.OpenAPIAuthentication.LoginName = string.Empty;
                SDKServicePointManager.OpenAPIAuthentication.Password = string.Empty;
                SDKServicePointManager.OpenAPIVersion.Major = 101;
                SDKServicePointManager.OpenAPIVersion.Minor = 0;
                SDKServicePointManager.OpenAPIAuthentication.LoginName = "";
                SDKServicePointManager.OpenAPIAuthentication.Password = "";

                _authenticationBrowserService = authBrowserService;
                _pullPrintService = pullPrintService;
            }
        }

        public void Start()
        {
            if ( _isEnabled )
            {
                // The authentication browser service starts before the pull print service, and
                // Stop below uses the same order.
                _authenticationBrowserService.Start();
                _pullPrintService.Start();
            }
        }

        public void Stop()
        {
            if ( _isEnabled )
            {
                _authenticationBrowserService.Stop();
                _pullPrintService.Stop();
            }
        }


        public void Dispose()
        {
        }
    }
}
