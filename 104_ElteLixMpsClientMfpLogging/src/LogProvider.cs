/*
 * Builds three category loggers, Runtime, Deployment and Timing, once at construction, each one a
 * composite over up to three sub-loggers made by injected factories. For each category a config is
 * read, an ETW logger is always attempted, and trace and file loggers are attempted only when the
 * config enables them. Failures while building a sub-logger are collected rather than thrown, and
 * once the composite exists they are logged through it, so the sub-loggers that were created
 * record why the others are missing.
 */
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Generic;

namespace ElteLix.Mps.Client.Mfp.Logging
{
    public class LogProvider : ILogProvider
    {
        private readonly IAssemblyOperations _assemblyOps;
        private readonly Func<string, ILoggerConfig> _configReader;
        private readonly Func<ILoggerConfig, IFileLogger> _fileLoggerFactory;
        private readonly Func<ILoggerConfig, bool, ITraceLogger> _traceLoggerFactory;
        private readonly Func<string, IEtwLogger> _etwLoggerFactory;
        private readonly Func<IList<ILogger>, ILoggerConfig, ICompositeLogger> _compositeLoggerFactory;
        private readonly ICustomerIdProvider _customerIdProvider;

        public ILogger Runtime { get; }
        public ILogger Deployment { get; }
        public ILogger Timing { get; }

        public LogProvider(IAssemblyOperations assemblyOperations, 
            Func<string, ILoggerConfig> configReader, 
            Func<ILoggerConfig, IFileLogger> fileLoggerFactory, 
            Func<ILoggerConfig, bool, ITraceLogger> traceLoggerFactory,
            Func<string, IEtwLogger> etwLoggerFactory, 
            Func<IList<ILogger>, ILoggerConfig, ICompositeLogger> compositeLoggerFactory,
            ICustomerIdProvider customerIdProvider)
        {
            _assemblyOps = assemblyOperations;
            _configReader = configReader;
            _fileLoggerFactory = fileLoggerFactory;
            _traceLoggerFactory = traceLoggerFactory;
            _compositeLoggerFactory = compositeLoggerFactory;
            _etwLoggerFactory = etwLoggerFactory;
            _customerIdProvider = customerIdProvider;

            // Each category reads its own config and builds its own sub-loggers, so one category
            // can log to a file while another does not.
            Runtime = InitializeLogger("Runtime");
            Deployment = InitializeLogger("Deployment");
            Timing = InitializeLogger("Timing");
        }

        private IEtwLogger CreateEtwLogger(ILoggerConfig config, string category, IList<Exception> exceptions)
        {
            IEtwLogger etwLogger = null;

            // Any failure is wrapped in a message naming this step, with the original kept as the
            // inner exception for when it is logged.
            try
            {
                etwLogger = _etwLoggerFactory(category);
            }
            catch (Exception e)
            {
                // We want to try our best to keep everything else working even if this logger cannot be created
                exceptions.Add(new Exception("[LogProvider.CreateEtwLogger] Error while constructing Etw Logger. Attempting to continue.", e));
            }

            // Null here means the sub-logger is skipped; InitializeLogger does not add it to the
            // list.
            return etwLogger;
        }

        private ITraceLogger CreateTraceLogger(ILoggerConfig config, IList<Exception> exceptions)
        {
            ITraceLogger traceLog = null;
            try
            {
                // A disabled config also gives null, but that is not an error and records nothing.
                if (config.UseTraceLog)
                    traceLog = _traceLoggerFactory(config, true);
            }
            catch (Exception e)
            {
                // We want to try our best to keep everything else working even if this logger cannot be created
                exceptions.Add(new Exception("[LogProvider.CreateTraceLogger] Error while constructing Trace Logger. Attempting to continue.", e));
            }

            return traceLog;
        }

        private IFileLogger CreateFileLogger(ILoggerConfig config, IList<Exception> exceptions)
        {
            IFileLogger fileLog = null;
            try
            {
                if (config.UseFileLog)
                {
                    fileLog = _fileLoggerFactory(config);
                }
            }
            catch (Exception e)
            {
                // We want to try our best to keep everything else working even if we don't have the log directory structure
                exceptions.Add(new Exception("[LogProvider.CreateFileLogger] Error while constructing File Logger. Attempting to continue.", e));
            }

            return fileLog;
        }

        private ILogger InitializeLogger(string category)
        {
            var config = _configReader(category);
            var loggers = new List<ILogger>();
            var exceptions = new List<Exception>();

            // The order of these steps sets the order in which the composite forwards calls: ETW,
            // then trace, then file.
            var etwLogger = CreateEtwLogger(config, category, exceptions);
            if (etwLogger != null)
                loggers.Add(etwLogger);

            var traceLogger = CreateTraceLogger(config, exceptions);
            if (traceLogger != null)
                loggers.Add(traceLogger);

            var fileLogger = CreateFileLogger(config, exceptions);
            if (fileLogger != null)
                loggers.Add(fileLogger);



            // If every sub-logger fails or is disabled, the list is empty and the composite
            // forwards to nothing, including the errors logged below.
            var compositeLog = _compositeLoggerFactory(loggers, config);

            // Logs the errors thrown during initialization of the loggers found in the loggers list. 
            if (exceptions.Count > 0)
            {
                foreach (var exception in exceptions)
                {
                    // The wrapper's message is used as the format with no arguments, so it is
                    // written without formatting, and the exception carries the original cause as
                    // its inner exception.
                    compositeLog.LogError(Vendor.NONE, exception, exception.Message);
                }
            }

            return compositeLog;
        }
    }
}
