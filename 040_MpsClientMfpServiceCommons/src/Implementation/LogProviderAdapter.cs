/*
 * Bridges two logging models in both directions. MSLoggerToEvritroConverter takes the library's
 * own ILogger calls, which carry a Vendor and a composite format string, and forwards them to a
 * Microsoft.Extensions.Logging logger, with the Vendor as the log state. LogProviderILoggerAdapter
 * does the reverse and maps Microsoft log levels back onto those calls. LogProviderShim builds
 * three converters, one each for runtime, deployment and timing, each with its own verbose switch.
 */
using System;
using Microsoft.Extensions.Logging;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ILogger = ElteLix.Mps.Client.Mfp.Interfaces.ILogger;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    /// <summary>
    /// Each call sends the Vendor as the Microsoft state object and an empty EventId. The message
    /// text is built only when the wrapped logger invokes the formatter.
    /// </summary>
    internal class MSLoggerToEvritroConverter : ILogger
    {
        private readonly Microsoft.Extensions.Logging.ILogger _logProviderAdapter;

        public MSLoggerToEvritroConverter(Microsoft.Extensions.Logging.ILogger logProviderAdapter, bool includeVerbose)
        {
            this._logProviderAdapter = logProviderAdapter;
            IncludeVerbose = includeVerbose;
        }
            
        public bool IncludeVerbose { get; set; }

        public void Log(Vendor vendor, string messageFormat, params object[] args)
        {
            // The lambda captures messageFormat and args and ignores its own parameters, so the
            // text never depends on the state or exception the wrapped logger passes back.
            Func<Vendor, Exception, string> formatter = (Vendor v, Exception x) => { return this.Format(messageFormat, args); };

            this._logProviderAdapter.Log<Vendor>(LogLevel.Information, default(EventId), vendor, null, formatter);
        }
        
        public void LogError(Vendor vendor, string messageFormat, params object[] args)
        {
            Func<Vendor, Exception, string> formatter = (Vendor v, Exception x) => { return this.Format(messageFormat, args); };

            this._logProviderAdapter.Log<Vendor>(LogLevel.Error, default(EventId), vendor, null, formatter);
        }
        
        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args)
        {
            Func<Vendor, Exception, string> formatter = (Vendor v, Exception x) => { return this.Format(messageFormat, args); };

            this._logProviderAdapter.Log<Vendor>(LogLevel.Error, default(EventId), vendor, exception, formatter);
        }
        
        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args)
        {
            // Verbose messages are dropped here, before any formatting, so a disabled switch costs
            // no String.Format call.
            if (!IncludeVerbose)
            {
                return;
            }

            Func<Vendor, Exception, string> formatter = (Vendor v, Exception x) => { return this.Format(messageFormat, args); };

            this._logProviderAdapter.Log<Vendor>(LogLevel.Trace, default(EventId), vendor, null, formatter);
        }

        /// <summary>
        /// With no args, messageFormat is returned unchanged, so braces in plain text survive:
        /// "{done}" stays "{done}". With args, "Job {0} of {1}" and [3, 5] gives "Job 3 of 5". If
        /// String.Format throws, as "{2}" with two args would, the raw format is returned instead.
        /// </summary>
        private string Format(string messageFormat, params object[] args)
        {
            try
            {
                if (args == null || args.Length == 0)
                {
                    return messageFormat;
                }
                else
                {
                    return String.Format(messageFormat, args);
                }
            }
            catch (Exception _)
            {
                return messageFormat;
            }
        }
    }

    /// <summary>
    /// The verbose flags are copied once, at construction, from the Runtime, Deployment and Timing
    /// sections of the fourth argument.
    /// </summary>
    public class LogProviderShim : ILogProvider
    {
        public LogProviderShim(
            IRuntimeLogger runtimeLogger, 
            IDeploymentLogger deploymentLogger, 
            ITimingLogger timingLogger, 
            ILogProviderStandIn loggerStandIn)
        {
            this.Runtime = new MSLoggerToEvritroConverter(runtimeLogger, loggerStandIn.Runtime.IncludeVerbose);
            this.Deployment = new MSLoggerToEvritroConverter(deploymentLogger, loggerStandIn.Deployment.IncludeVerbose);
            this.Timing = new MSLoggerToEvritroConverter(timingLogger, loggerStandIn.Timing.IncludeVerbose);
        }


        public ILogger Runtime { get; }

        public ILogger Deployment { get; }

        public ILogger Timing { get; }
    }

    /// <summary>
    /// Implements the Microsoft interface on top of a library ILogger. One instance can be supplied
    /// wherever an IRuntimeLogger, IDeploymentLogger or ITimingLogger is requested.
    /// </summary>
    public class LogProviderILoggerAdapter : Microsoft.Extensions.Logging.ILogger, IRuntimeLogger, IDeploymentLogger, ITimingLogger
    {
        private readonly ILogger _logger;

        public LogProviderILoggerAdapter(ILogger logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// The scope start is written as an information message. The vendor comes from the state
        /// only when TState is exactly Vendor; otherwise default(Vendor) is used.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state)
        {
            Vendor vendor = default(Vendor);

            if (typeof(TState) == typeof(Vendor))
            {
                vendor = (Vendor)Convert.ChangeType(state, typeof(Vendor));
            }

            this._logger.Log(vendor, "Begin Scope: {0}", state.ToString());

            return new LoggerAdapterScope();
        }
        public bool IsEnabled(LogLevel logLevel)
        {
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            string output = "";

            if (formatter != null)
            {
                output = formatter(state, exception);
                if (String.IsNullOrEmpty(output))
                {
                    return;
                }
            }
            else
            {
                // Without a formatter, the exception text becomes the message.
                output = exception.ToString();
            }

            Vendor vendor = default(Vendor);

            if (typeof(TState) == typeof(Vendor))
            {
                vendor = (Vendor)Convert.ChangeType(state, typeof(Vendor));
            }

            try
            {
                // Warning is logged like Information, and Critical is logged as an error.
                // LogLevel.None matches no case and is silently ignored.
                switch (logLevel)
                {
                    case LogLevel.Error:
                    case LogLevel.Critical:
                        if (exception != null)
                        {
                            // The formatted output is passed with no args, so braces in text that
                            // is already formatted are not expanded again by a target such as the
                            // converter above.
                            this._logger.LogError(vendor, exception, output);
                        }
                        else
                        {
                            this._logger.LogError(vendor, output);
                        }
                        break;

                    case LogLevel.Warning:
                    case LogLevel.Information:
                        this._logger.Log(vendor, output);
                        break;

                    case LogLevel.Trace:
                    case LogLevel.Debug:
                        this._logger.LogVerbose(vendor, output);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure in the target logger is written to the console and swallowed, so
                // logging never throws back into the caller.
                Console.WriteLine("Exception caught while writing to log provider: " + output);
                Console.WriteLine(ex);
            }
        }
    }
}
