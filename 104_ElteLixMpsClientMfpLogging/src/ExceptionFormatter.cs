/*
 * Renders an exception and its whole inner-exception chain as a multi-line text block. Each level
 * gets a numbered header, its type name, its public properties except a few skipped ones, and its
 * stack trace when there is one. FormattedLogger uses it for the exception part of error entries,
 * and the format argument is not read.
 */
using System;
using System.Reflection;
using System.Text;

namespace ElteLix.Mps.Client.Mfp.Logging
{
    public class ExceptionFormatter : ICustomFormatter
    {
        private const string TextSeparator = "=============================================";

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            { throw new ArgumentNullException("arg"); }

            // Arguments that are not exceptions give null, while a null argument throws.
            Exception currentException = arg as Exception;
            if (currentException == null)
            { return null; }

            var message = new StringBuilder();
            int exceptionCount = 1;

            message.AppendFormat("Exception...");
            do
            {
                // Levels are numbered from 1, outermost first; the provider affects only how that
                // number is printed.
                message.AppendFormat("{0}{0}{1}) Exception Information{0}{2}", Environment.NewLine, exceptionCount.ToString(formatProvider), TextSeparator);
                message.AppendFormat("{0}Exception Type: {1}", Environment.NewLine, currentException.GetType().FullName);

                PropertyInfo[] properties = currentException.GetType().GetProperties();
                foreach (var pi in properties)
                {
                    // InnerException is walked by the loop and StackTrace is printed below, so
                    // both are skipped here, together with TargetSite, Data and
                    // DataDictionaryMessage.
                    if (pi.Name != "InnerException" &&
                        pi.Name != "StackTrace" &&
                        pi.Name != "TargetSite" &&
                        pi.Name != "DataDictionaryMessage" &&
                        pi.Name != "Data")
                    {
                        if (pi.GetValue(currentException, null) == null)
                        {
                            message.AppendFormat("{0}{1}: NULL", Environment.NewLine, pi.Name);
                        }
                        else
                        {
                            message.AppendFormat("{0}{1}: {2}", Environment.NewLine, pi.Name, pi.GetValue(currentException, null));
                        }
                    }
                }

                if (currentException.StackTrace != null)
                {
                    message.AppendFormat("{0}{0}StackTrace Information{0}{1}", Environment.NewLine, TextSeparator);
                    message.AppendFormat("{0}{1}", Environment.NewLine, currentException.StackTrace);
                }
                exceptionCount += 1;
                // The loop ends at the first exception with no inner exception, so a chain of
                // three prints sections 1, 2 and 3 and then a final newline.
                currentException = currentException.InnerException;
            } while (currentException != null);
            message.AppendFormat("{0}", Environment.NewLine);
            return message.ToString();
        }
    }
}
