/*
 * Sends log messages to System.Diagnostics.Trace as a FormattedLogger subclass. Both constructors
 * pass the time provider and customer accessor to the base, then store a source name and verbose
 * flag. One takes the name from config.Type and the other takes it directly.
 */
using System.Diagnostics;
using Evritro.Core.CustomerContext.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Logging
{
    public class TraceLogger: FormattedLogger, ITraceLogger, ILogger
    {
        /// <summary>
        /// Both constructors call this helper, so they set SourceName and IncludeVerbose the same
        /// way.
        /// </summary>
        private void DoConstruction(string sourceName, bool includeVerbose)
        {
            SourceName = sourceName;
            IncludeVerbose = includeVerbose;
        }

        #region Constructors

        public TraceLogger(ITimeProvider timeProvider, ICustomerContextAccessor customerContextAccessor,
            ILoggerConfig config, bool includeVerbose):base(timeProvider, customerContextAccessor)
        {
            DoConstruction(config.Type, includeVerbose);
        }

        public TraceLogger(ITimeProvider timeProvider, ICustomerContextAccessor customerContextAccessor,
            string sourceName, bool includeVerbose) : base(timeProvider, customerContextAccessor)
        {
            DoConstruction(sourceName, includeVerbose);
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// messageType is not used here, so every message that reaches this override goes to
        /// Trace.WriteLine as plain text with no level marker.
        /// </summary>
        protected override void Log(MessageType messageType, string message)
        {
            Trace.WriteLine(message);
        }

        #endregion
    }
}
