using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Logging;
using Evritro.Core.CustomerContext.Implementation;
using Evritro.Core.CustomerContext.Interfaces;
using Xunit;

namespace Security.Tests.MfpLogging
{
    public class FormattedLoggerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "mfplogging-" + Guid.NewGuid().ToString("N"));
        private readonly CustomerContextAccessor _accessor = new CustomerContextAccessor();

        public void Dispose()
        {
            if (Directory.Exists(_dir))
            {
                Directory.Delete(_dir, true);
            }
        }

        private FileLogger CreateLogger(bool includeVerbose = false)
        {
            var config = new TestLoggerConfig { Type = "Runtime", LogPath = _dir, IncludeVerbose = includeVerbose, UseFileLog = true };
            return new FileLogger(new FixedTime(new DateTime(2024, 1, 2, 3, 4, 5, 6)), _accessor, config);
        }

        private string[] Lines(FileLogger logger) => File.ReadAllLines(logger.FilePath);

        [Fact]
        public void Log_WritesPrefixedFormattedLine()
        {
            var logger = CreateLogger();

            logger.Log(Vendor.Canon, "Device {0} has {1} jobs", "A1", 3);

            var line = Lines(logger).Single();
            var expectedPrefix = string.Format(CultureInfo.InvariantCulture, "[2024/01/02 03:04:05.006 P{0:X3} D{1:X3} T", System.Diagnostics.Process.GetCurrentProcess().Id, AppDomain.CurrentDomain.Id);
            Assert.StartsWith(expectedPrefix, line);
            Assert.EndsWith("   Canon    Info] Device A1 has 3 jobs", line);
        }

        [Fact]
        public void Log_AddsCustomerAssetAndUserOfCurrentContext_ButNotEmptyGuids()
        {
            var logger = CreateLogger();
            var factory = new CustomerContextFactory(_accessor, new CustomerConfiguration { Enabled = true }, null);
            var customer = new Customer("0f8fad5b-d9cb-469f-a165-70867728950e");
            customer.SetAdditionalDataByKey(Constants.AssetIdKey, "asset-7");
            customer.SetAdditionalDataByKey(Constants.UserIdKey, Guid.Empty.ToString());

            using (factory.Create(new Customer(Guid.Empty), true))
            {
                logger.Log(Vendor.Mps, "default");
                using (factory.Create(customer))
                {
                    logger.Log(Vendor.Mps, "scoped");
                }
            }

            var lines = Lines(logger);
            Assert.EndsWith("Info] default", lines[0]);
            Assert.EndsWith("Info][0f8fad5b-d9cb-469f-a165-70867728950e] [asset-7] scoped", lines[1]);
        }

        [Fact]
        public void Log_WithoutArgsKeepsBraces_AndBadFormatLogsFormatError()
        {
            var logger = CreateLogger();

            logger.Log(Vendor.Xerox, "literal {x}");
            logger.Log(Vendor.Xerox, "bad {1}", "only one");

            var lines = Lines(logger);
            Assert.EndsWith("Info] literal {x}", lines[0]);
            Assert.Contains("Error] [FormattedLogger.FormatMessage] Format error on 'bad {1}'", lines[1]);
            Assert.Contains("Info] bad ", lines[2]);
        }

        [Fact]
        public void LogError_WritesMessageThenNumberedExceptionChain()
        {
            var logger = CreateLogger();
            var error = new InvalidOperationException("outer", new ArgumentException("inner"));

            logger.LogError(Vendor.Hp, error, "Failed {0}", "install");
            logger.LogError(Vendor.Hp, error, "");

            var text = File.ReadAllText(logger.FilePath);
            Assert.Contains("Error] Failed install", text);
            Assert.Contains("1) Exception Information", text);
            Assert.Contains("Exception Type: System.InvalidOperationException", text);
            Assert.Contains("2) Exception Information", text);
            Assert.Contains("Exception Type: System.ArgumentException", text);
            Assert.Contains("Message: inner", text);
            // The exception-only call writes the exception entry without a message line.
            Assert.Equal(1, text.Split('\n').Count(l => l.Contains("Error] Failed")));
            Assert.Equal(2, text.Split(new[] { "Error] Exception..." }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void LogVerbose_WritesOnlyWhenEnabled()
        {
            var quiet = CreateLogger();
            quiet.LogVerbose(Vendor.KM, "hidden");
            Assert.False(File.Exists(quiet.FilePath));

            var verbose = CreateLogger(includeVerbose: true);
            verbose.LogVerbose(Vendor.KM, "shown {0}", 1);
            Assert.EndsWith("Verbose] shown 1", Lines(verbose).Single());
        }
    }
}
