/*
 * Loads Communication.json from the configured app-data directory into a
 * CommunicationConfiguration and exposes it. Loading happens in the constructor and can be
 * repeated through the public LoadConfig. A failed file load is logged and leaves the exposed
 * configuration null instead of throwing.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.IO;
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    using ILogProvider = ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider;
    using IConfigurationReader = ElteLix.Mps.Client.Mfp.Interfaces.IConfigurationReader;

    /// <summary>
    /// This class provides our interface to the settings as contained in Communication.json.
    /// </summary>
    public class BeaconCommunicationSettings : Interfaces.IBeaconCommunicationSettings
    {
        private readonly ILogProvider _logger;
        private readonly IConfigurationReader _configReader;

        private CommunicationConfiguration _communicationConfig;

        public BeaconCommunicationSettings(ILogProvider logger, IConfigurationReader configReader)
        {
            _logger = logger;
            _configReader = configReader;

            LoadConfig();
        }

        public void LoadConfig()
        {
            // Only the file load below is guarded. An error reading this setting or combining the
            // path escapes to the caller, including to the constructor.
            var appDataFileLoc = _configReader.GetSetting("generalSettings", "appdataLocation");
            // For example, an app-data location of data gives
            // data\Configuration/Communication.json on Windows, because Path.Combine keeps the
            // forward slash as written.
            var configFileFullPath = Path.Combine(appDataFileLoc, "Configuration/Communication.json");

            _logger.Runtime.Log(Constants.Vendor.SELLAVEX, $"[BeaconCommunicationSettings.Load] loading config from {configFileFullPath},");

            try
            {
                _communicationConfig = CommunicationConfiguration.Load(configFileFullPath);
                _logger.Runtime.Log(Constants.Vendor.SELLAVEX, "[BeaconCommunicationSettings.Load] successfully loaded config.");
            }
            catch (Exception exception)
            {
                // Clearing the field means a failed reload does not keep an earlier configuration,
                // so callers of CommunicationConfig must handle null.
                _communicationConfig = null;
                _logger.Runtime.LogError(Constants.Vendor.SELLAVEX, $"[BeaconCommunicationSettings.Load] failed to load config: {exception.Message}");
            }
        }

        public CommunicationConfiguration CommunicationConfig => _communicationConfig;
    }
}
