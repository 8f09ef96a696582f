/*
 * Fans every log call out to a list of sub-loggers, forwarding vendor, format and arguments
 * unchanged to each one in list order. The verbose switch is copied from the config once at
 * construction and checked here before fanning out, so verbose entries reach no sub-logger while
 * it is off.
 */
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System.Collections.Generic;

namespace ElteLix.Mps.Client.Mfp.Logging
{
    public class CompositeLogger : ICompositeLogger
    {
        public bool IncludeVerbose { get; set; }

        private readonly IList<ILogger> _loggers;

        public CompositeLogger(IList<ILogger> subloggers, ILoggerConfig config)
        {
            // The list is kept by reference, so loggers added to it after construction also
            // receive calls.
            _loggers = subloggers;
            IncludeVerbose = config.IncludeVerbose;
        }

        public void Log(Vendor vendor, string messageFormat, params object[] args)
        {
            // There is no try/catch, so an exception thrown by one sub-logger ends the loop and
            // the later sub-loggers get nothing.
            foreach (var logger in _loggers)
                logger.Log(vendor, messageFormat, args);
        }

        public void LogError(Vendor vendor, string messageFormat, params object[] args)
        {
            foreach (var logger in _loggers)
                logger.LogError(vendor, messageFormat, args);
        }

        public void LogError(Vendor vendor, System.Exception exception, string messageFormat, params object[] args)
        {
            foreach (var logger in _loggers)
                logger.LogError(vendor, exception, messageFormat, args);
        }

        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args)
        {
            if (IncludeVerbose)
            {
                foreach (var logger in _loggers)
                    logger.LogVerbose(vendor, messageFormat, args);
            }
        }
    }
}
