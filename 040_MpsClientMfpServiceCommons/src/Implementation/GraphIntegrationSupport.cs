using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Configuration;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Model;
using Evritro.Core.Configuration;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using WebApiThrottle;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    /// <summary>
    /// Returned by BeginScope. Disposing it does nothing, so the end of a scope is never logged.
    /// </summary>
    public class LoggerAdapterScope : System.IDisposable
    {
        public void Dispose() { }
    }
    
    /// <summary>
    /// Implements the Microsoft ILogger&lt;T&gt; and the three channel logger interfaces on one
    /// object, so every channel writes to the same ElteLix logger. T only types the category and is
    /// not read in the body.
    /// </summary>
    public class LogProviderILoggerAdapter<T> : ILogger<T>, IRuntimeLogger<T>, IDeploymentLogger<T>, ITimingLogger<T> where T : class
    {
        private readonly ElteLix.Mps.Client.Mfp.Interfaces.ILogger _logger;

        public LogProviderILoggerAdapter(ElteLix.Mps.Client.Mfp.Interfaces.ILogger logger)
        {
            _logger = logger;
        }

        public System.IDisposable BeginScope<TState>(TState state)
        {
            // The vendor is recovered only when TState is exactly Vendor; any other state type
            // logs as Vendor.Unknown.
            ElteLix.Mps.Client.Mfp.Constants.Vendor vendor = ElteLix.Mps.Client.Mfp.Constants.Vendor.Unknown;
            if (typeof(TState) == typeof(ElteLix.Mps.Client.Mfp.Constants.Vendor)) vendor = (ElteLix.Mps.Client.Mfp.Constants.Vendor) (object) state;
            // A scope start is written at normal level as "Begin Scope: " plus the state text.
            _logger.Log(vendor, $"Begin Scope: {state.ToString()}");
            return new LoggerAdapterScope();
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            // Filtering is done elsewhere: verbose is gated in MSLoggerToEvritroConverter, and
            // empty messages are dropped in Log.
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, System.Exception exception, System.Func<TState, System.Exception, string> formatter)
        {
            //MS default logging pattern is to call IsEnabled() first. We don't have such a call in the LanraNor so we need to make sure that we don't take
            //expensive actions like string conversions before we know we're going to output to some logger.
            string value = "";
            if (formatter != null)
            {
                value = formatter(state, exception); //expensive string formatting, only do if needed
                // Empty formatted messages stop here, before the vendor is read or anything is
                // written.
                if (string.IsNullOrEmpty(value)) return;
            }
            else
            {
                // Without a formatter, the exception's full ToString text becomes the message.
                value = exception.ToString();
            }

            ElteLix.Mps.Client.Mfp.Constants.Vendor vendor = ElteLix.Mps.Client.Mfp.Constants.Vendor.Unknown;
            // MSLoggerToEvritroConverter passes the Vendor as the state, so its calls keep their
            // vendor here. Callers that use the usual structured-state objects fall back to
            // Unknown.
            if (typeof(TState) == typeof(ElteLix.Mps.Client.Mfp.Constants.Vendor)) vendor = (ElteLix.Mps.Client.Mfp.Constants.Vendor) (object) state;

            try
            {
                // Levels map as follows: Error and Critical go to LogError, Warning and
                // Information go to Log, and Debug and Trace go to LogVerbose. LogLevel.None
                // matches no case and writes nothing.
                switch (logLevel)
                {
                    case LogLevel.Error:
                    case LogLevel.Critical:
                        // The exception overload is chosen only when an exception came with the
                        // call, so it appears in the error entry.
                        if (exception == null) _logger.LogError(vendor, value);
                        else _logger.LogError(vendor, exception, value);
                        break;
                    case LogLevel.Warning:
                    case LogLevel.Information:
                        _logger.Log(vendor, value);
                        break;
                    case LogLevel.Debug:
                    case LogLevel.Trace:
                        _logger.LogVerbose(vendor, value);
                        break;
                }
            }
            catch(System.Exception e)
            {
                // A failure inside the ElteLix logger is not passed to the caller. The message and
                // the exception go to the console instead.
                System.Console.WriteLine("Exception caught while writing to log provider: " + value);
                System.Console.WriteLine(e);
            }
        }
    }

    public class LogProviderShim<T> : ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider where T : class
    {
        public LogProviderShim(Mps.Client.Mfp.Service.Commons.Interfaces.IRuntimeLogger<T> runtimeLogger, Mps.Client.Mfp.Service.Commons.Interfaces.IDeploymentLogger<T> deploymentLogger, Mps.Client.Mfp.Service.Commons.Interfaces.ITimingLogger<T> timingLogger, Mps.Client.Mfp.Service.Commons.Interfaces.ILogProviderStandIn loggerStandIn)
        {
            Runtime = new MSLoggerToEvritroConverter<T>(runtimeLogger, loggerStandIn.Runtime.IncludeVerbose);
            Deployment = new MSLoggerToEvritroConverter<T>(deploymentLogger, loggerStandIn.Deployment.IncludeVerbose);
            Timing = new MSLoggerToEvritroConverter<T>(timingLogger, loggerStandIn.Timing.IncludeVerbose);
        }
        
        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Runtime { get; }
        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Deployment { get; }
        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Timing { get; }
    }

    /// <summary>
    /// Hands every factory and the customer id provider unchanged to the base LogProvider. As
    /// ILogProviderStandIn, it is the source of the per-channel IncludeVerbose flags that
    /// LogProviderShim reads.
    /// </summary>
    public class LogProviderStandIn : ElteLix.Mps.Client.Mfp.Logging.LogProvider, Mps.Client.Mfp.Service.Commons.Interfaces.ILogProviderStandIn
    {
        public LogProviderStandIn(ElteLix.Mps.Client.Mfp.Interfaces.IAssemblyOperations assemblyOperations, System.Func<string, ElteLix.Mps.Client.Mfp.Interfaces.ILoggerConfig> configReader, System.Func<ElteLix.Mps.Client.Mfp.Interfaces.ILoggerConfig, ElteLix.Mps.Client.Mfp.Interfaces.IFileLogger> fileLoggerFactory, System.Func<ElteLix.Mps.Client.Mfp.Interfaces.ILoggerConfig, bool, ElteLix.Mps.Client.Mfp.Interfaces.ITraceLogger> traceLoggerFactory, System.Func<string, ElteLix.Mps.Client.Mfp.Interfaces.IEtwLogger> etwLoggerFactory, System.Func<System.Collections.Generic.IList<ElteLix.Mps.Client.Mfp.Interfaces.ILogger>, ElteLix.Mps.Client.Mfp.Interfaces.ILoggerConfig, ElteLix.Mps.Client.Mfp.Interfaces.ICompositeLogger> compositeLoggerFactory, ElteLix.Mps.Client.Mfp.Interfaces.ICustomerIdProvider customerIdProvider) : base(assemblyOperations, configReader, fileLoggerFactory, traceLoggerFactory, etwLoggerFactory, compositeLoggerFactory, customerIdProvider)
        {
        }
    }

    /// <summary>
    /// Counter and Histogram forward to the static DogStatsd client. That client is configured
    /// process-wide, so each new Metrics instance reconfigures it for all users.
    /// </summary>
    public class Metrics : ElteLix.Mps.Client.Mfp.Interfaces.IMetrics
    {
        private readonly ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider _logger;
        private readonly IMetricsEnvironment _metricsEnvironment;

        public Metrics(ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider logger, IMetricsEnvironment metricsEnvironment)
        {
            _logger = logger;
            _metricsEnvironment = metricsEnvironment;
            // Configuring in the constructor means the client settings are applied before this
            // instance sends its first metric.
            ConfigureMetrics();
        }

        public void Counter<T>(string serviceName, string statName, T value, double sampleRate = 1, string[] tags = null)
        {
            // The stat name is serviceName and statName joined by a dot; for example "print" and
            // "jobs" give "print.jobs".
            StatsdClient.DogStatsd.Counter<T>(serviceName + "." + statName, value, sampleRate, tags);
        }

        public void Histogram<T>(string serviceName, string statName, T value, double sampleRate = 1, string[] tags = null)
        {
            StatsdClient.DogStatsd.Histogram<T>(serviceName + "." + statName, value, sampleRate, tags);
        }

        private void ConfigureMetrics()
        {
            // To catch the exception otherwise if failed to load the service
            try
            {
                StatsdClient.StatsdConfig cfg = new StatsdClient.StatsdConfig()
                {
                    StatsdServerName = _metricsEnvironment.StatsdServerName,
                    StatsdPort = _metricsEnvironment.StatsdStatsdPort,
                    Prefix = _metricsEnvironment.StatsdPrefix,
                };
                StatsdClient.DogStatsd.Configure(cfg);
            }
            catch (System.Exception ex)
            {
                // The error is logged on the runtime channel with its message and stack trace,
                // then swallowed, so building Metrics does not fail because of a bad StatsD
                // setting.
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Unknown, ex, "Exception caught in [Metrics.ConfigureMetrics] There is an issue configuring Metrics:\n " + ex.Message + ". \nStackTrace: \n" + ex.StackTrace);
            }
        }
    }

    /// <summary>
    /// Same interface as Metrics, but every value is discarded and no StatsD client is touched.
    /// </summary>
    public class MetricsNoOp : ElteLix.Mps.Client.Mfp.Interfaces.IMetrics
    {
        public void Counter<T>(string serviceName, string statName, T value, double sampleRate = 1, string[] tags = null) {}

        public void Histogram<T>(string serviceName, string statName, T value, double sampleRate = 1, string[] tags = null) {}
    }

    /// <summary>
    /// Every write becomes one ILogger&lt;T&gt;.Log call: the level is given, the event id is
    /// default, the Vendor is the state, and a lambda does the formatting. string.Format runs only
    /// if the receiving logger invokes that lambda.
    /// </summary>
    internal class MSLoggerToEvritroConverter<T> : ElteLix.Mps.Client.Mfp.Interfaces.ILogger where T : class
    {
        private readonly ILogger<T> _logProviderAdapter;

        public MSLoggerToEvritroConverter(ILogger<T> logProviderAdapter, bool includeVerbose)
        {
            _logProviderAdapter = logProviderAdapter;
            IncludeVerbose = includeVerbose;
        }
        
        /// <summary>
        /// Read only by LogVerbose, at call time, so setting it takes effect on the next verbose
        /// call.
        /// </summary>
        public bool IncludeVerbose { get; set; }

        public void Log(ElteLix.Mps.Client.Mfp.Constants.Vendor vendor, string messageFormat, params object[] args)
        {
#pragma warning disable CA2254
            //we know that we're passing correct format above
            _logProviderAdapter.Log((Microsoft.Extensions.Logging.LogLevel) LogLevel.Information, default, vendor, null, (v, x) => Format(messageFormat, args));
#pragma warning restore CA2254
        }

        public void LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor vendor, string messageFormat, params object[] args)
        {
#pragma warning disable CA2254
            //we know that we're passing correct format above
            _logProviderAdapter.Log((Microsoft.Extensions.Logging.LogLevel) LogLevel.Error, default, vendor, null, (v, x) => Format(messageFormat, args));
#pragma warning restore CA2254
        }

        public void LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor vendor, System.Exception exception, string messageFormat, params object[] args)
        {
#pragma warning disable CA2254
            //we know that we're passing correct format above
            _logProviderAdapter.Log((Microsoft.Extensions.Logging.LogLevel) LogLevel.Error, default, vendor, exception, (v, x) => Format(messageFormat, args));
#pragma warning restore CA2254
        }

        public void LogVerbose(ElteLix.Mps.Client.Mfp.Constants.Vendor vendor, string messageFormat, params object[] args)
        {
            // Verbose messages are dropped here when the flag is off, before the Microsoft logger
            // sees them. When the flag is on, they go out at Trace, which
            // LogProviderILoggerAdapter maps back to LogVerbose.
            if (IncludeVerbose)
            {
                //we know that we're passing correct format above
#pragma warning disable CA2254
                _logProviderAdapter.Log((Microsoft.Extensions.Logging.LogLevel) LogLevel.Trace, default, vendor, null, (v, x) => Format(messageFormat, args));
#pragma warning restore CA2254
            }
        }

        /// <summary>
        /// With no args, the text is returned as is, so braces in plain messages are not parsed;
        /// for example "count {0}" stays literal. With args, string.Format is used, and a bad
        /// format such as "{1}" with one arg returns the raw text instead of throwing.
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
                    return string.Format(messageFormat, args);
                }
            }
            catch (System.Exception)
            {
                return messageFormat;
            }
        }
    }

    /// <summary>
    /// Loaded once in the constructor. If loading fails, the error is logged and the properties
    /// keep their defaults: 0, null, false, and an empty ClusterName. LoadConfig never sets
    /// ClusterName.
    /// </summary>
    public class RedisSessionEnvironment : ISessionEnvironment
    {
        private readonly ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider _logger;

        public int Database { get; set; }
        public string Address { get; set; }

        public int Port { get; set; }
        public string Token { get; set; }

        public bool UseSsl { get; set; }

        public string ClusterName { get; set; } = string.Empty;

        public RedisSessionEnvironment(ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider logProvider)
        {
            _logger = logProvider;

            LoadConfig();
        }

        private void LoadConfig()
        {
            try
            {
                // The path is relative, and all keys are read from the Redis section.
                var config = new Microsoft.Extensions.Configuration.ConfigurationBuilder()
                .AddYamlFile("App_Data\\session.config.yml")
                .Build();

                var endPoint = new System.Uri("redis://" + config.GetSection("Redis:Endpoint").Value);
                // int.Parse throws if the value is missing or not numeric. Address, Port, Token
                // and UseSsl are assigned after it, so they then stay at their defaults even when
                // the endpoint parsed.
                Database = int.Parse(config.GetSection("Redis:Database").Value);
                Address = endPoint.Host;
                Port = endPoint.Port;
                Token = config.GetSection("Redis:Token").Value;
                // Only the exact text "false" turns SSL off. "False", a missing key (null) or any
                // other value leaves it on.
                UseSsl = config.GetSection("Redis:UseSsl").Value != "false";
            }
            catch (System.Exception ex)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Unknown, ex, "An error occurred while attempting to read the Session Service configuration");
            }
        }
    }
}        
