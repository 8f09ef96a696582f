/*
 * Base class for loggers that write plain text lines: it builds each line from a header plus the
 * message and hands it to the subclass's Log(MessageType, string). The header holds a timestamp,
 * the process, app domain and thread ids, vendor, level and, when the ambient customer context
 * supplies them, customer, asset and user ids. An error that has an exception is written as two
 * entries, one for the message and one for the ExceptionFormatter text. Verbose entries are
 * written only when IncludeVerbose is set.
 */
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using Evritro.Core.CustomerContext.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Logging
{
    public abstract class FormattedLogger : ILogger
    {
        protected readonly ITimeProvider _timeProvider;
        protected readonly ICustomerContextAccessor _customerContextAccessor;

        public FormattedLogger(ITimeProvider timeProvider, ICustomerContextAccessor customerContextAccessor)
        {
            _timeProvider = timeProvider;
            _customerContextAccessor = customerContextAccessor;
        }

        private string FormatMessage(Vendor vendor, MessageType messageType, string messageFormat, params object[] args)
        {
            var culture = CultureInfo.InvariantCulture;
            StringBuilder builder = new StringBuilder(256);
            // Each step is null-conditional, so a missing accessor, context or customer leaves the
            // id null and drops its bracket.
            var customerId = _customerContextAccessor?.Context?.Customer?.Id;
            // An id is shown only when it is non-empty and differs from the text of Guid.Empty.
            var customerIdExists = !string.IsNullOrEmpty(customerId) && customerId != Guid.Empty.ToString();
            var assetId = _customerContextAccessor?.Context?.Customer?.GetAdditionalDataByKey(Constants.AssetIdKey);
            var assetIdExists = !string.IsNullOrEmpty(assetId) && assetId != Guid.Empty.ToString();
            var userId = _customerContextAccessor?.Context?.Customer?.GetAdditionalDataByKey(Constants.UserIdKey);
            var userIdExists = !string.IsNullOrEmpty(userId) && userId != Guid.Empty.ToString();
            // The ids are printed as hex padded to three digits, so process id 255 prints as P0FF;
            // vendor and level are right-aligned in seven characters. The customer id is bracketed
            // and followed by a space, or a single space appears in its place; asset and user
            // brackets are added only when present. All nine values are always passed, and slots
            // the format does not use are ignored.
            builder.AppendFormat(culture, "[{0} P{1:X3} D{2:X3} T{3:X3} {4,7} {5,7}]" + (customerIdExists ? "[{6}] " : " ") + (assetIdExists ? "[{7}] " : "") + (userIdExists ? "[{8}] " : ""),
                                                _timeProvider.Now.ToString("yyyy/MM/dd HH:mm:ss.fff", culture), Process.GetCurrentProcess().Id, AppDomain.CurrentDomain.Id,
                                                System.Threading.Thread.CurrentThread.ManagedThreadId, vendor, messageType.ToString("G"), customerId, assetId, userId);
            if (args.Length > 0)
            {
                try
                {
                    // On a bad format the failure is logged as its own Error entry, and this line
                    // is still returned and written.
                    builder.AppendFormat(culture, messageFormat, args);
                }
                catch (FormatException exception)
                {
                    LogError(vendor, "[FormattedLogger.FormatMessage] Format error on '{0}': {1}", messageFormat, exception.Message);
                }
            }
            else
            {
                // With no arguments the text is appended verbatim, which keeps braces in exception
                // text intact.
                builder.Append(messageFormat);
            }

            return builder.ToString();
        }

        public void LogError(Vendor vendor, string messageFormat, params object[] args)
        {
            LogError(vendor, null, messageFormat, args);
        }

        public void LogError(Vendor vendor, System.Exception exception, string messageFormat, params object[] args)
        {
            var messageType = MessageType.Error;

            //Checks if there is an message to write to the file. 
            //Many of the calls only have an exception and no message.
            if (!string.IsNullOrEmpty(messageFormat))
            {
                Log(messageType, FormatMessage(vendor, messageType, messageFormat, args));
            }

            //Checks if there was an exception and then calls to extract the needed data from it.
            if (exception != null)
            {
                var formatter = new ExceptionFormatter();
                // The exception text is passed as the format with no arguments, so it is appended
                // unformatted after its own header.
                Log(messageType, FormatMessage(vendor, messageType, formatter.Format(string.Empty, exception, CultureInfo.InvariantCulture)));
            }
        }

        public void Log(Vendor vendor, string messageFormat, params object[] args)
        {
            var messageType = MessageType.Info;
            Log(messageType, FormatMessage(vendor, messageType, messageFormat, args));
        }

        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args)
        {
            // IncludeVerbose defaults to false and this class never sets it.
            if (IncludeVerbose)
            {
                var messageType = MessageType.Verbose;
                Log(messageType, FormatMessage(vendor, messageType, messageFormat, args));
            }
        }

        public bool IncludeVerbose { get; set; }
        public string SourceName { get; protected set; }
        protected enum MessageType { Error = 0, Info, Verbose };

        protected abstract void Log(MessageType messageType, string message);
    }
}
