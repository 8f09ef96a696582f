/*
 * Creates and configures an Open API setup manager for one device. The constructor captures the
 * logger, the KM service logger configuration read through the supplied delegate, the device, the
 * environment, and the setup function version. CreateSetupManager sets process-wide SDK settings,
 * then initializes the facade's logging and device communication. It returns the configured
 * facade, or null after logging an error.
 */
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using Mps.Client.Mfp.Km.Commons.Constants;
using Mps.Client.Mfp.Km.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Data;
using System.IO;

namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    public class SetupManagerController : ISetupManagerController
    {
        /// <summary>
        /// Static, because SDKServicePointManager settings are shared across the process.
        /// Concurrent calls from different controller instances therefore cannot interleave their
        /// assignments.
        /// </summary>
        private static readonly object _setupMgrLock = new object();
        ILogProvider _logger;
        private readonly ILoggerConfig _loggerConfig;
        private IKmDevice _device;
        private readonly IKmEnvironment _kmEnvironment;
        private FunctionVersion _setupFunctionVersionType;

        public SetupManagerController(ILogProvider logger, Func<string, ILoggerConfig> configReader, IKmDevice device, IKmEnvironment kmEnvironment, FunctionVersion setupFunctionVersionType)
        {
            _logger = logger;
            // The delegate is invoked once, with the KM service config key. The resulting LogPath
            // decides where the SDK writes its logs.
            _loggerConfig = configReader(ConfigConstants.KmServiceConfig);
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
                    // SDK logs go into a "KM" subfolder of the configured log path.
                    var folderOpenApiLoggingPath = Path.Combine(_loggerConfig.LogPath, "KM");
                    var openApiLogLevel = _kmEnvironment.OpenApiLogLevel;
                    var setupManager = new MainControlManagerFacade(_device.IpAddress);

                    SDKServicePointManager.Log.OutputDirectory = folderOpenApiLoggingPath;
                    SDKServicePointManager.Log.LogLevel = openApiLogLevel;
                    SDKServicePointManager.Client.UseDeviceDescription = false;
                    SDKServicePointManager.Client.Port = _kmEnvironment.RemoteDevicePort;
                    SDKServicePointManager.Client.Ssl = _kmEnvironment.UseSsl;
                    // ServerTimeOut is multiplied by 1000 here and again in
                    // InitDeviceCommunicationSetting, so a value of 30 becomes 30000 in both
                    // places.
                    SDKServicePointManager.Client.RequestTimeout = _kmEnvironment.ServerTimeOut * 1000;
                    // The global SDK login is left blank. Device credentials are passed separately
                    // in InitDeviceCommunicationSetting.
                    SDKServicePointManager.OpenAPIAuthentication.LoginName = "";
                    SDKServicePointManager.OpenAPIAuthentication.Password = "";
                    SDKServicePointManager.OpenAPIVersion.Major = _device.OpenApiVersionMajor;
                    SDKServicePointManager.OpenAPIVersion.Minor = _device.OpenApiVersionMinor;

                    setupManager.InitCommonLibrarySetting(openApiLogLevel, folderOpenApiLoggingPath);
                    _logger.Deployment.Log(Vendor.Km, "[SetupManagerController.CreateSetupManager] Open API logging folder is " + folderOpenApiLoggingPath);
                    _logger.Deployment.Log(Vendor.Km, $"[SetupManagerController.CreateSetupManager] Open API logging level is {openApiLogLevel}");

                    // The stored function version is converted to the SDK's setup version type.
                    // The fixed default username is paired with this device's password.
                    setupManager.InitDeviceCommunicationSetting(_setupFunctionVersionType.GetSetupOpenApiFunctionVersionType(),
                                                                _kmEnvironment.RemoteDevicePort,
                                                                _kmEnvironment.ServerTimeOut * 1000,
                                                                _kmEnvironment.UseSsl,
                                                                null,
                                                                null,
                                                                DeviceDefault.Username,
                                                                _device.Password);
                    return setupManager;
                }
                catch (VersionNotFoundException versionNotFoundException)
                {
                    // Version lookup failures get their own log message, but like every other
                    // exception they end in the null return below.
                    _logger.Runtime.LogError(Vendor.Km, versionNotFoundException, "versionNotFoundException Exception caught in [SetupManagerController.CreateSetupManager] for device " + _device.IpAddress);
                }
                catch (Exception exc)
                {
                    _logger.Runtime.LogError(Vendor.Km, exc, "Exception caught in [SetupManagerController.CreateSetupManager] for device " + _device.IpAddress);
                }

                // Reached only when an exception was caught, so callers must handle a null facade.
                return null;
            }
        }
    }
}
