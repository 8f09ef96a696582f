using System;
using System.Collections.Generic;
using System.Linq;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Logging;
using Xunit;

namespace Security.Tests.MfpLogging
{
    public class CompositeLoggingTests
    {
        [Fact]
        public void CompositeLogger_FansOutInOrder_AndGatesVerboseOnConfig()
        {
            var calls = new List<string>();
            var first = new RecordingLogger("first", calls);
            var second = new RecordingLogger("second", calls);
            var composite = new CompositeLogger(new List<ILogger> { first, second }, new TestLoggerConfig { IncludeVerbose = false });

            composite.Log(Vendor.Mps, "a");
            composite.LogError(Vendor.Mps, "b");
            composite.LogError(Vendor.Mps, new Exception("x"), "c");
            composite.LogVerbose(Vendor.Mps, "d");

            Assert.Equal(new[] { "first:Log:a", "second:Log:a", "first:Error:b", "second:Error:b", "first:Error:c:x", "second:Error:c:x" }, calls);

            composite.IncludeVerbose = true;
            composite.LogVerbose(Vendor.Mps, "d");
            Assert.Equal(new[] { "first:Verbose:d", "second:Verbose:d" }, calls.Skip(6));

            new CompositeLogger(new List<ILogger>(), new TestLoggerConfig()).LogError(Vendor.Mps, "nobody listens");
        }

        [Fact]
        public void LogProvider_BuildsEachCategory_SkipsDisabledLoggers_AndReportsFailedOnes()
        {
            var calls = new List<string>();
            var configs = new List<string>();
            var provider = new LogProvider(
                null,
                category =>
                {
                    configs.Add(category);
                    return new TestLoggerConfig { Type = category, UseFileLog = category != "Timing", UseTraceLog = false };
                },
                config => new RecordingLogger("file-" + config.Type, calls),
                (config, verbose) => throw new InvalidOperationException("trace logger must not be built"),
                category => throw new InvalidOperationException("no event source for " + category),
                (loggers, config) => new CompositeLogger(loggers, config),
                null);

            Assert.Equal(new[] { "Runtime", "Deployment", "Timing" }, configs);
            // The ETW failure of each category is logged through the loggers that could be built.
            Assert.Equal(new[] { "file-Runtime:Error:[LogProvider.CreateEtwLogger] Error while constructing Etw Logger. Attempting to continue.:no event source for Runtime",
                                 "file-Deployment:Error:[LogProvider.CreateEtwLogger] Error while constructing Etw Logger. Attempting to continue.:no event source for Deployment" }, calls);

            calls.Clear();
            provider.Runtime.Log(Vendor.Evritro, "run");
            provider.Deployment.Log(Vendor.Evritro, "deploy");
            provider.Timing.Log(Vendor.Evritro, "time");
            Assert.Equal(new[] { "file-Runtime:Log:run", "file-Deployment:Log:deploy" }, calls);
        }

        private class RecordingLogger : IFileLogger, IEtwLogger
        {
            private readonly string _name;
            private readonly List<string> _calls;

            public RecordingLogger(string name, List<string> calls)
            {
                _name = name;
                _calls = calls;
            }

            public bool IncludeVerbose { get; set; } = true;

            public void Log(Vendor vendor, string messageFormat, params object[] args) => _calls.Add($"{_name}:Log:{messageFormat}");

            public void LogError(Vendor vendor, string messageFormat, params object[] args) => _calls.Add($"{_name}:Error:{messageFormat}");

            public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) => _calls.Add($"{_name}:Error:{messageFormat}:{exception.InnerException?.Message ?? exception.Message}");

            public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) => _calls.Add($"{_name}:Verbose:{messageFormat}");
        }
    }
}
