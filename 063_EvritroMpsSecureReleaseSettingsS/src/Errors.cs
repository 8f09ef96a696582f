/*
 * Builds this service's Error objects. Each public factory picks an error code, an HTTP status, a
 * user message, an admin message and an anonymous parameter object, then hands them to the private
 * Error helper. That helper adds Context, which is the service base path, as the first constructor
 * argument. Some admin messages contain {{Name}} placeholders whose names match properties of the
 * parameter object.
 */
using System.Net;
using Evritro.Exceptions;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Generic Errors
    /// </summary>
    [Localizable]
    public static class Errors
    {
        /// <summary>
        ///     Context of this Microservice.
        /// </summary>
        public static string Context => Constants.BasePath;

        /// <summary>
        /// ServiceUnavailable, UnhandledException and InvalidParameter share this user text;
        /// CustomerNotFound uses its own shorter text.
        /// </summary>
        private const string GenericErrorUserMessage =
            "Oops! Something went wrong. If this problem persists, please contact your Administrator.";

        /// <summary>
        /// Service unavailable error.
        /// </summary>
        /// <param name="service">Name of service.</param>
        /// <returns></returns>
        public static Error ServiceUnavailable(string service)
        {
            // Maps to HTTP 503, and the service name is carried only in the parameter object.
            return Error(
                "ServiceUnavailable",
                HttpStatusCode.ServiceUnavailable,
                GenericErrorUserMessage,
                "The operation failed due to a temporary error. Please try again later.",
                new {Service = service});
        }

        /// <summary>
        /// Maps to HTTP 500; the exception name appears only in the parameter object, not in either
        /// message.
        /// </summary>
        public static Error UnhandledException(string exceptionName)
        {
            return Error(
                "UnhandledException",
                HttpStatusCode.InternalServerError,
                GenericErrorUserMessage,
                "The operation failed due to an unhandled exception.",
                new {ExceptionName = exceptionName});
        }

        /// <summary>
        /// Maps to HTTP 400. For example, InvalidParameter("customerId") carries Parameter =
        /// "customerId", which matches the {{Parameter}} placeholder.
        /// </summary>
        public static Error InvalidParameter(string parameter)
        {
            return Error(
                "InvalidParameter",
                HttpStatusCode.BadRequest,
                GenericErrorUserMessage,
                "The operation failed due to an invalid {{Parameter}}.",
                new {Parameter = parameter});
        }

        /// <summary>
        /// Error when a requested Customer is not found'
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns>The specified customer was not found</returns>
        public static Error CustomerNotFound(System.Guid customerId)
        {
            // Maps to HTTP 404 and carries the Guid as CustomerId, which matches the
            // {{CustomerId}} placeholder.
            return Error(
                "CustomerNotFound",
                HttpStatusCode.NotFound,
                "Something went wrong.",
                "Customer {{CustomerId}} not found.",
                new {CustomerId = customerId});
        }

        /// <summary>
        /// parameters defaults to null, but every public factory here passes one.
        /// </summary>
        private static Error Error(
            string errorCode,
            HttpStatusCode httpStatusCode,
            string userMessage,
            string adminMessage,
            object parameters = null)
        {
            return new Error(Context, errorCode, httpStatusCode, userMessage, adminMessage, parameters);
        }
    }
}
