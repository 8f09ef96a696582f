using System;
using System.IO;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Logging
{
    /// <summary>
    /// Reads the logging settings of one category from the "LoggingSettings" section:
    /// IncludeVerbose (default false), UseFileLog (default true), UseTraceLog (default false) and
    /// LogPath (default "Logs" under generalSettings/appdataLocation, else under the program folder).
    /// </summary>
    public class LoggerConfig : ILoggerConfig
    {
        private const string Section = "LoggingSettings";

        public string Type { get; }

        public string LogPath { get; }

        public bool IncludeVerbose { get; }

        public bool UseFileLog { get; }

        public bool UseTraceLog { get; }

        public LoggerConfig(string type, IConfigurationReader configReader)
        {
            Type = type;
            IncludeVerbose = ReadBool(configReader, "IncludeVerbose", false);
            UseFileLog = ReadBool(configReader, "UseFileLog", true);
            UseTraceLog = ReadBool(configReader, "UseTraceLog", false);

            var logPath = configReader.GetSetting(Section, "LogPath");
            if (string.IsNullOrWhiteSpace(logPath))
            {
                var appDataLocation = configReader.GetSetting("generalSettings", "appdataLocation");
                logPath = Path.Combine(string.IsNullOrWhiteSpace(appDataLocation) ? AppDomain.CurrentDomain.BaseDirectory : appDataLocation, "Logs");
            }

            LogPath = logPath;
        }

        private static bool ReadBool(IConfigurationReader configReader, string key, bool defaultValue)
        {
            var value = configReader.GetSetting(Section, key);
            return string.IsNullOrWhiteSpace(value) ? defaultValue : bool.Parse(value);
        }
    }
}
