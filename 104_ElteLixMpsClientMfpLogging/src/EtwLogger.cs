/*
 * Writes log entries to an event source obtained once from a factory keyed by category, and maps
 * error, exception, info and verbose calls to the matching event source method. Every message
 * first goes through FormatMessage, which fills in the format only when arguments are given.
 */
using System;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Logging
{
    public class EtwLogger : IEtwLogger
    {
        private readonly MfpSiteServiceEventSource _eventSource;

        public bool IncludeVerbose { get; set; }

        public EtwLogger(Func<string, MfpSiteServiceEventSource> eventSourceFactory, string category)
        {
            _eventSource = eventSourceFactory(category);
        }

        public void LogError(Vendor vendor, string messageFormat, params object[] args)
        {
            _eventSource.Error(vendor, FormatMessage(vendor, messageFormat, args));
        }

        public void LogError(Vendor vendor, System.Exception exception, string messageFormat, params object[] args)
        {
            _eventSource.Exception(vendor, FormatMessage(vendor, messageFormat, args), exception);
        }

        public void Log(Vendor vendor, string messageFormat, params object[] args)
        {
            _eventSource.Informational(vendor, FormatMessage(vendor, messageFormat, args));
        }

        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args)
        {
            // Verbose filtering happens before this call, in the composite logger's IncludeVerbose
            // check.
            _eventSource.Verbose(vendor, FormatMessage(vendor, messageFormat, args));
        }

        private string FormatMessage(Vendor vendor, string messageFormat, params object[] args)
        {
            var result = messageFormat;
            // With no arguments the text is returned as is, so braces in it are never read as
            // placeholders.
            if (args.Length > 0)
            {
                try
                {
                    // No format provider is passed, so numbers and dates follow the current
                    // culture.
                    result = string.Format(messageFormat, args);
                }
                catch (FormatException exception)
                {
                    // On a bad format the raw format text is still returned, and the failure is
                    // written as a separate Error event; this call's own format and arguments are
                    // fixed, so it formats without error.
                    LogError(vendor, "[EtwLogger.FormatMessage] Format error on '{0}': {1}", messageFormat,
                        exception.Message);
                }
            }

            return result;
        }
    }
}
