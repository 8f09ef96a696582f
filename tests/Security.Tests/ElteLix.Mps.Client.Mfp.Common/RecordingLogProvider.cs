using System;
using System.Collections.Generic;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Security.Tests.MfpCommon
{
    /// <summary>
    /// Collects what the code under test logs.
    /// </summary>
    internal class RecordingLogProvider : ILogProvider, ILogger
    {
        public List<string> Errors { get; } = new List<string>();

        public List<string> Messages { get; } = new List<string>();

        public ILogger Runtime => this;

        public ILogger Deployment => this;

        public ILogger Timing => this;

        public bool IncludeVerbose { get; set; }

        public void Log(Vendor vendor, string messageFormat, params object[] args) => Messages.Add(messageFormat);

        public void LogError(Vendor vendor, string messageFormat, params object[] args) => Errors.Add(messageFormat);

        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) => Errors.Add(messageFormat + ": " + exception.Message);

        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) => Messages.Add(messageFormat);
    }
}
