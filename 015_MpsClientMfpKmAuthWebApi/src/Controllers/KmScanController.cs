/*
 * Serves scan requests from a KM device panel: reporting scan capabilities and starting a scan.
 * Both actions resolve the caller's asset id from request headers, load the session stored under
 * it, and build a device object from the caller's remote IP and the session's device password and
 * MAC address. Starting a scan also launches a background cleanup that deletes files older than 30
 * minutes from the WebDAV scan folder assembled in the constructor. Exceptions are caught in each
 * action and answered with a 500 status.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Script.Serialization;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos;
using Microsoft.Owin;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;
using Mps.Client.Mfp.Service.Commons.WebDav.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using IKmDevice = Mps.Client.Mfp.Km.Commons.Interface.IKmDevice;
using IDeviceInfoProvider = Mps.Client.Mfp.Km.Commons.Interface.IDeviceInfoProvider;

namespace Mps.Client.Mfp.Km.Auth.WebApi.Controllers
{
    [RoutePrefix("api/scan")]
    public class KmScanController : ApiController
    {
        private const string MsOwinContext = "MS_OwinContext";
        private const string ContentTypeJson = "application/json";
        private const string ScanNotSupportedResponseMessage = "ScanNotSupported";
        /// <summary>
        /// Passed to DateTime.Now.AddMinutes, so files created more than 30 minutes ago count as
        /// stale; the value must stay negative to look back in time.
        /// </summary>
        private const int ScannedFilesCreatedInLast = -30;

        private readonly Func<IKmDevice, IDeviceInfoProvider> _deviceInfoProviderFactory;
        private readonly Func<IKmDevice> _kmDeviceFactory;
        private readonly ISessionService _sessionService;
        private readonly IKmDeviceManager _kmDeviceManager;
        private readonly ILogProvider _logger;
        private readonly IDeviceConfigurator _deviceConfigurator;
        private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
        private readonly IAuthorizationHeaderParser _authorizationHeaderParser;
        private readonly IScanServiceEnvironment _scanServiceEnvironment;
        private readonly ISppSettingsService _sppSettingsService;
        /// <summary>
        /// Set once in the constructor as WebDavPath, a backslash and ScannedFileDirectory; for
        /// example "C:\dav" and "scans" give "C:\dav\scans".
        /// </summary>
        private readonly string _webDavFolderPath = string.Empty;

        public KmScanController
        (
            Func<IKmDevice, IDeviceInfoProvider> deviceInfoProviderFactory,
            Func<IKmDevice> kmDeviceFactory,
            IKmDeviceManager kmDeviceManager,
            ISessionService sessionService,
            IDeviceRequestHeaderParser deviceRequestHeaderParser,
            ILogProvider logger,
            IDeviceConfigurator deviceConfigurator,
            IAuthorizationHeaderParser authorizationHeaderParser,
            IWebDavEnvironment webDavEnvironment,
            IKmEnvironment kmEnvironment,
            IScanServiceEnvironment scanServiceEnvironment,
            ISppSettingsService sppSettingsService
        )
        {
            _kmDeviceManager = kmDeviceManager;
            _kmDeviceFactory = kmDeviceFactory;
            _deviceInfoProviderFactory = deviceInfoProviderFactory;
            _deviceRequestHeaderParser = deviceRequestHeaderParser;
            _sessionService = sessionService;
            _logger = logger;
            _deviceConfigurator = deviceConfigurator;
            _authorizationHeaderParser = authorizationHeaderParser;
            _webDavFolderPath = webDavEnvironment.WebDavPath + "\\" + kmEnvironment.ScannedFileDirectory;
            _scanServiceEnvironment = scanServiceEnvironment;
            _sppSettingsService = sppSettingsService;
        }

        [Route("capabilities")]
        [HttpGet]
        public async Task<HttpResponseMessage> GetCapabilities()
        {
            // Starts as 200, so the not-supported branch also answers 200; only the catch changes
            // the status.
            var response = new HttpResponseMessage();
            response.StatusCode = HttpStatusCode.OK;

            try
            {
                var session = await GetSessionAsync();
                var device = GetDeviceFromSession(session);

                if (_kmDeviceManager.IsScanSupported(device) == false)
                {
                    // Serializing the bare string yields a JSON string literal, "ScanNotSupported"
                    // in quotes, which callers must tell apart from a capabilities object.
                    var responseNotSupportedObject = new JavaScriptSerializer().Serialize(ScanNotSupportedResponseMessage);
                    response.Content = new StringContent(responseNotSupportedObject, System.Text.Encoding.UTF8, ContentTypeJson);
                }
                else
                {
                    var capabilities = this._kmDeviceManager.GetScanCapabilitiesFromDevice(device);
                    var responseObject = new JavaScriptSerializer().Serialize(capabilities);
                    response.Content = new StringContent(responseObject, System.Text.Encoding.UTF8, ContentTypeJson);
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged, and the 500 response carries no body.
                this._logger.Runtime.Log(Vendor.KM,
                                         "Exception caught in [ScanController.GetCapabilities]:" + e.Message);
                response.StatusCode = HttpStatusCode.InternalServerError;
            }

            return response;
        }

        [Route("initialize-scan")]
        [HttpPost]
        public async Task<HttpResponseMessage> InitializeScan([FromBody] string scanConfiguration)
        {
            try
            {
                // The body binds as a string, so the client sends the configuration as JSON text
                // inside a JSON string; it is deserialized a second time here.
                ScanConfiguration convertedScanConfiguration = JsonConvert.DeserializeObject<ScanConfiguration>(scanConfiguration);
                HttpStatusCode statusCode;
                var message = string.Empty;
                var sessionData = await GetSessionAsync();
                var device = GetDeviceFromSession(sessionData);
                var engineId = sessionData.AdditionalInfo["EngineSessionId"];
                // Reads the headers again instead of taking the id from the session; it goes
                // through the same lookup as GetSessionAsync, so both give the same GUID.
                var assetId = GetAssetIdAsync();
                // The cleanup is started and not awaited, so it runs alongside the scan start, and
                // any exception it throws never reaches this action's catch.
                Task.Run(async () =>
                {
                    await Task.Delay(0);
                    DeleteStaleFiles();
                });

                // True answers 200 and false answers 403, each with a JSON body holding only the
                // message.
                if (await _kmDeviceManager.StartScanning(((ISession) sessionData), engineId, convertedScanConfiguration, device, assetId))
                {
                    statusCode = HttpStatusCode.OK;
                    message = "[ScanController.InitializeScan]: Scan initialized successfully.";
                }
                else
                {
                    statusCode = HttpStatusCode.Forbidden;
                    message = "[ScanController.InitializeScan]: Scan initializtion failed.";
                }

                return Request.CreateResponse(statusCode, new { Message = message });
            }

            catch (Exception e)
            {
                // Unlike GetCapabilities, the 500 here puts the exception message in the response
                // body.
                _logger.Runtime.LogError(Vendor.KM,
                                       "Exception caught in [ScanController.InitializeScan]:" + e.Message);
                return Request.CreateResponse(HttpStatusCode.InternalServerError,
                                            "Exception caught in [ScanController.InitializeScan]:" + e.Message);
            }
        }

        /// <summary>
        /// Builds a fresh device from the factory on each call. The IP comes from the OWIN context
        /// stored in the request properties, so the cast fails if the action runs without that
        /// property; the password and MAC address come from the session converted to KmSession.
        /// </summary>
        private IKmDevice GetDeviceFromSession(ISession session)
        {
            var kmSession = KmSession.Convert(session);
            var remoteIpAddress = ((OwinContext)Request.Properties[MsOwinContext]).Request.RemoteIpAddress;
            var device = _kmDeviceFactory.Invoke();
            device.IpAddress = remoteIpAddress;
            device.Password = kmSession.DevicePassword;
            device.MacAddress = kmSession.Device.MACAddress;

            return device;
        }

        private async Task<ISession> GetSessionAsync()
        {
            var assetId = GetAssetIdAsync();

            return await _sessionService.GetSessionAsync(assetId);
        }

        /// <summary>
        /// Prefers the device request headers. If that parser throws for any reason, the token from
        /// the Authorization header is parsed as the asset GUID instead; a token that is not a GUID
        /// makes Guid.Parse throw, and the calling action turns that into a 500.
        /// </summary>
        private Guid GetAssetIdAsync()
        {
            try
            {
                return _deviceRequestHeaderParser.GetAssetIdFromRequestHeaders(Request.Headers);
            }
            catch (Exception)
            {
                return Guid.Parse(_authorizationHeaderParser.TryRetrieveTokenFromHeader(Request.Headers));
            }
        }

        private void DeleteStaleFiles()
        {
            // A missing folder means there is nothing to clean, and skipping it keeps
            // DirectoryInfo.GetFiles from throwing.
            if (Directory.Exists(_webDavFolderPath))
            {
                var fileInfo = GetAllStaledFiles();
                DeleteScannedFiles(fileInfo);
            }
        }

        private void DeleteScannedFiles(FileInfo[] fileInfo)
        {
            foreach (var file in fileInfo)
            {
                var fileTitle = Path.GetFileName(file.Name);
                // The path is rebuilt under the scan folder and checked first, because a file
                // listed a moment ago may already be gone, for example removed by a cleanup
                // started by another scan.
                if (File.Exists(_webDavFolderPath + "\\" + fileTitle))
                    File.Delete(_webDavFolderPath + "\\" + fileTitle);
                // Logged for every listed file, including one that had already vanished and was
                // not deleted here.
                _logger.Runtime.LogVerbose(Vendor.KM, $"[{nameof(KmScanController)}.{nameof(DeleteScannedFiles)}]: File: {fileTitle} has been deleted.");
            }
        }

        private FileInfo[] GetAllStaledFiles()
        {
            var folderPath = _webDavFolderPath;
            // Appends the platform separator when it is missing, so "C:\dav\scans" becomes
            // "C:\dav\scans\" before the DirectoryInfo is made.
            folderPath = folderPath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folderPath : folderPath + Path.DirectorySeparatorChar;
            var directoryInfo = new DirectoryInfo(folderPath);
            // Each file's CreationTime is compared with a fresh DateTime.Now minus 30 minutes: at
            // 10:00 the cutoff is 9:30, so a file created at 9:29 is stale and one created at 9:31
            // is kept. Only the folder's top level is listed.
            return directoryInfo.GetFiles().Where(file => file.CreationTime < DateTime.Now.AddMinutes(ScannedFilesCreatedInLast)).ToArray();
        }
    }
}
