using System;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Security.Tests.Sessions
{
    internal class TestLogProvider : ILogProvider, ILogger
    {
        public ILogger Runtime => this;
        public ILogger Deployment => this;
        public ILogger Timing => this;
        public bool IncludeVerbose { get; set; }
        public void Log(Vendor vendor, string messageFormat, params object[] args) { }
        public void LogError(Vendor vendor, string messageFormat, params object[] args) { }
        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) { }
        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) { }
    }
}
