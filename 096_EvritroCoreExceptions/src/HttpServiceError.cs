/*
 * Bridges HTTP status codes and transport-shaped error data back to server exceptions. For picks a
 * client or server error definition from a status. An instance's settable fields mirror the parts
 * of an exception, and Exception() turns them back into an EvritroServerException: it rebuilds the
 * context and EvritroError from their strings and merges up to three texts into one developer
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Evritro.Core.Exceptions
{
    public class HttpServiceError
    {
        public static Errors.Error For(HttpStatusCode httpStatusCode)
        {
            // Only 400 to 499 count as client errors, so 404 goes here while 503, 200 or 302 fall
            // through to the server error.
            if (httpStatusCode >= HttpStatusCode.BadRequest && httpStatusCode < HttpStatusCode.InternalServerError)
            {
                return Errors.HttpServiceClientError(httpStatusCode);
            }

            return Errors.HttpServiceServerError(httpStatusCode);
        }

        public HttpStatusCode Status { get; set; }

        public string ErrorContext { get; set; }

        public string ErrorContextOverride { get; set; }

        public string ErrorCode { get; set; }

        public string UserMessage { get; set; }

        public string AdminMessage { get; set; }

        public string DeveloperMessage { get; set; }

        public Dictionary<string, string> Parameters { get; set; }

        public string ExceptionMessage { get; set; }

        public Uri Request { get; set; }


        public bool IsUserResolvable { get; set; }

        public EvritroServerException Exception(string developerMessage = null, Exception innerException = null)
        {
            // ErrorContext must be non-blank, or the context constructor throws. ErrorCode must be
            // non-blank, or EvritroError throws.
            Context context = new Context(ErrorContext);

            // IsUserResolvable is a plain bool, so the stored value is always used and the status
            // rule never applies.
            EvritroError error = new EvritroError(context, ErrorCode, Status, IsUserResolvable);

           var exceptionMessage = (innerException != null) ? $"Exception: {innerException}" : "";

           // For example, the argument "Retry failed", a DeveloperMessage of "Timeout." and no
           // inner exception give "Retry failed. Timeout."; blank parts are dropped.
           developerMessage = string.Join(" ", new[] {Dotted(developerMessage), Dotted(DeveloperMessage), exceptionMessage}.Where(s => !string.IsNullOrWhiteSpace(s)));

            // Parameters is typed Dictionary, so this binds to the admin-message overload, which
            // replaces a null dictionary with an empty one.
            EvritroServerException exception = Error.CreateServerException(developerMessage, error, UserMessage, AdminMessage, Parameters);

            return exception;
        }

        private static string Dotted(string message)
        {
            // Blank input yields an empty string, so the join above filters it out.
            if (string.IsNullOrWhiteSpace(message))
            {
                return "";
            }

            // A full stop is added only when missing: "Done" becomes "Done.", while "Done." stays
            // unchanged.
            if (!message.EndsWith("."))
            {
                return string.Format("{0}.", message);
            }

            return message;
        }

        private class Context: EvritroErrorContext
        {
            public Context(string context):base(context)
            {
                
            }
        }
    }
}
