/*
 * Builds the service's Error values. Each public factory sets an error code equal to its own
 * method name, an HTTP status and an admin message. It then hands these, with an anonymous
 * parameter object, to the private Error helper, which stamps every error with the service-name
 * context. All four factories share one generic user-facing message, so only code, status, admin
 * text and parameters differ.
 */
using System.Net;
using Evritro.Exceptions;

namespace Evritro.SecurePrintDashboard
{
    [Localizable]
    public static class Errors
    {
        /// <summary>
        /// Evaluated on each access and returns the constant service name, which the helper below
        /// passes as the context of every error.
        /// </summary>
        public static string Context => Constants.ServiceName;
        private const string GenericErrorUserMessage = "Oops! Something went wrong. If this problem persists, please contact your Administrator.";

        public static Error EventSubscriptionFailed(string service, string message) =>
            Error(
                nameof(EventSubscriptionFailed),
                HttpStatusCode.ServiceUnavailable,
                GenericErrorUserMessage,
                "Service failed to start with unable to subscribe to RabbitMq events." + "{{Service}}: {{Message}}",
                new { service, message });

        public static Error ServiceUnavailable(string service) =>
            Error(
                nameof(ServiceUnavailable),
                HttpStatusCode.ServiceUnavailable,
                GenericErrorUserMessage,
                "The operation failed due to a temporary error. Please try again later.",
                new {service});

        public static Error UnhandledException(string exceptionName) =>
            Error(
                nameof(UnhandledException),
                HttpStatusCode.InternalServerError,
                GenericErrorUserMessage,
                "The operation failed due to an unhandled exception.",
                new {exceptionName});

        public static Error InvalidParameter(string parameter) =>
            Error(
                nameof(InvalidParameter),
                HttpStatusCode.BadRequest,
                GenericErrorUserMessage,
                "The operation failed due to an invalid {{Parameter}}.",
                new { parameter});

        /// <summary>
        /// The parameters argument defaults to null, though every factory here supplies an
        /// anonymous object.
        /// </summary>
        private static Error Error(string errorCode, HttpStatusCode httpStatusCode, string userMessage, string adminMessage, object parameters = null) =>
            new Error(
                context: Context,
                errorCode: errorCode,
                httpStatusCode: httpStatusCode,
                userMessage: userMessage,
                adminMessage: adminMessage,
                parameters: parameters);
    }
}
