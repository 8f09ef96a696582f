/*
 * Builds and configures a MainControlManagerFacade for one device, so that setup operations can
 * run through the DRADEVIO Open API SDK. The constructor captures the logger, a logger
 * configuration read with an empty key, the device, the environment settings and the setup
 * function version. CreateSetupManager first writes static SDKServicePointManager settings (log
 * folder and level, port, SSL, timeout and API version). It then initialises the facade's common
 * and device communication settings. If any of this throws, it logs the exception and returns
 * null, so callers must check the result for null.
 */
using DRADEVIO.OpenAPISDK.AuthenticationLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using System;
using System.Data;
using System.IO;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    public class SetupManagerController : ISetupManagerController
    {
        /// <summary>
        /// Static, so every controller instance locks on the same object. CreateSetupManager writes
        /// settings that are static on SDKServicePointManager, and concurrent calls for different
        /// devices could otherwise mix one device's port, SSL flag or API version with another's.
        /// </summary>
        private static readonly object _setupMgrLock = new object();
        private ILogProvider _logger;
        private readonly ILoggerConfig _loggerConfig;
        private IKmDevice _device;
        private readonly IKmEnvironment _kmEnvironment;
        private FunctionVersion _setupFunctionVersionType;

        public SetupManagerController(ILogProvider logger, Func<string, ILoggerConfig> configReader, IKmDevice device, 
            IKmEnvironment kmEnvironment, FunctionVersion setupFunctionVersionType)
        {
            _logger = logger;
            // The logger configuration is read once, with an empty key. Its LogPath later becomes
            // the parent of the SDK log folder.
            _loggerConfig = configReader.Invoke("");
            _device = device;
            _kmEnvironment = kmEnvironment;
            _setupFunctionVersionType = setupFunctionVersionType;
        }

        public MainControlManagerFacade CreateSetupManager()
        {
            lock (_setupMgrLock)
            {
                try
                {
                    // SDK logs go into a KM subfolder of the configured log path; for example, a
                    // LogPath of C:\Logs gives C:\Logs\KM.
                    string logFolder = Path.Combine(_loggerConfig.LogPath, "KM");
                    DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel level = _kmEnvironment.OpenApiLogLevel;
                    MainControlManagerFacade mainControlManagerFacade = new MainControlManagerFacade(_device.IpAddress);
                    SDKServicePointManager.Log.OutputDirectory = logFolder;
                    SDKServicePointManager.Log.LogLevel = level;
                    SDKServicePointManager.Client.UseDeviceDescription = false;
                    SDKServicePointManager.Client.Port = _kmEnvironment.RemoteDevicePort;
                    SDKServicePointManager.Client.Ssl = _kmEnvironment.UseSsl;
                    // ServerTimeOut is multiplied by 1000 here and again in the
                    // InitDeviceCommunicationSetting call below, so 30 becomes 30000. Both places
                    // must keep using the same conversion.
                    SDKServicePointManager.Client.RequestTimeout = _kmEnvironment.ServerTimeOut * 1000;
                    // The Open API login is left empty here. Credentials are passed instead to
                    // InitDeviceCommunicationSetting below, as the default Admin user name
                    // together with the device's own password.
                    SDKServicePointManager.OpenAPIAuthentication.LoginName = string.Empty;
                    SDKServicePointManager.OpenAPIAuthentication.Password = string.Empty;
                    SDKServicePointManager.OpenAPIVersion.Major = _device.OpenApiVersionMajor;
                    SDKServicePointManager.OpenAPIVersion.Minor = _device.OpenApiVersionMinor;
                    mainControlManagerFacade.InitCommonLibrarySetting(level, logFolder);
                    _logger.Deployment.Log(Vendor.DradeVio, "[SetupManagerController.CreateSetupManager] Open API logging folder is {0}", logFolder);

                    _logger.Deployment.Log(Vendor.DradeVio, string.Format("[SetupManagerController.CreateSetupManager] Open API logging level is {0}", level));
                    // Runs after the SDKServicePointManager settings above. It receives the setup
                    // function version taken from the injected FunctionVersion and repeats the
                    // port, the converted timeout and the SSL flag.
                    mainControlManagerFacade.InitDeviceCommunicationSetting(_setupFunctionVersionType.GetSetupOpenApiFunctionVersionType(),
                        _kmEnvironment.RemoteDevicePort, _kmEnvironment.ServerTimeOut * 1000, _kmEnvironment.UseSsl, null, null, Commons.Constants.DeviceDefault.Username, _device.Password);
                    return mainControlManagerFacade;
                }
                catch (VersionNotFoundException noFunctionEx)
                {
                    _logger.Runtime.LogError(Vendor.DradeVio, noFunctionEx,
                       "versionNotFoundException Exception caught in [SetupManagerController.CreateSetupManager] for device {0}", _device.IpAddress);
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Vendor.DradeVio, ex,
                        "Exception caught in [SetupManagerController.CreateSetupManager] for device {0}", _device.IpAddress);
                }

                // Reached only after an exception, so null means the facade could not be
                // configured. The lock is released when the method returns.
                return null;
            }
        }
    }
}
