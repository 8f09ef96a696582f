using System.IO;
using Evritro.Core.CustomerContext.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Logging
{
    /// <summary>
    /// Appends each formatted line to "{LogPath}/{Type}.log"; the folder is created on construction.
    /// </summary>
    public class FileLogger : FormattedLogger, IFileLogger
    {
        private static readonly object WriteLock = new object();

        public string FilePath { get; }

        public FileLogger(ITimeProvider timeProvider, ICustomerContextAccessor customerContextAccessor, ILoggerConfig config)
            : base(timeProvider, customerContextAccessor)
        {
            SourceName = config.Type;
            IncludeVerbose = config.IncludeVerbose;
            Directory.CreateDirectory(config.LogPath);
            FilePath = Path.Combine(config.LogPath, config.Type + ".log");
        }

        protected override void Log(MessageType messageType, string message)
        {
            lock (WriteLock)
            {
                File.AppendAllText(FilePath, message + System.Environment.NewLine);
            }
        }
    }
}
