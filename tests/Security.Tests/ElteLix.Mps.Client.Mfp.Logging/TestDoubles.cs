using System;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Security.Tests.MfpLogging
{
    internal class TestLoggerConfig : ILoggerConfig
    {
        public string Type { get; set; }

        public string LogPath { get; set; }

        public bool IncludeVerbose { get; set; }

        public bool UseFileLog { get; set; }

        public bool UseTraceLog { get; set; }
    }

    internal class FixedTime : ITimeProvider
    {
        public FixedTime(DateTime now)
        {
            Now = now;
        }

        public DateTime Now { get; }
    }
}
