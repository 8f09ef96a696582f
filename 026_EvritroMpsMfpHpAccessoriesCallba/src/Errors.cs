namespace Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces
{
    using System.ComponentModel;
    using System.Net;

    /// <summary>
    /// An enumeration of common service errors to return to the client. To enable localization of error messages, all messages are parameterized.
    /// </summary>
    [Localizable(true)]
    public static class Errors
    {
        /// <summary>
        /// Appended to the generic user message so every user facing error ends with the same
        /// advice.
        /// </summary>
        private const string ContactYourAdministrator = "If this problem persists, please contact your Administrator.";
        /// <summary>
        /// One shared user message keeps detail out of what users see; the specific cause goes in
        /// the admin message and parameters.
        /// </summary>
        private const string GenericErrorUserMessage = "Oops! Something went wrong. Please try again later. " + ContactYourAdministrator;

        /// <summary>
        /// Gets the error context.
        /// </summary>
        /// <value>
        /// The error context.
        /// </value>
        public static string Context => "MfpHpAccessoriesCallbackServiceErrors";

        /// <summary>
        /// Unhandled exception
        /// </summary>
        /// <param name="exceptionName">Name of the exception.</param>
        /// <returns>An application error.</returns>
        public static Error UnhandledException(string exceptionName) =>
            Error(
                "UnhandledException",
                HttpStatusCode.InternalServerError,
                GenericErrorUserMessage,
                "The operation failed due to an unhandled exception.",
                new { exceptionName });

        /// <summary>
        /// Invalid Parameter.
        /// </summary>
        /// <param name="parameter">Name of the parameter.</param>
        /// <returns>An application error.</returns>
        public static Error InvalidParameter(string parameter) =>
            Error(
                "InvalidParameter",
                HttpStatusCode.BadRequest,
                GenericErrorUserMessage,
                "The operation failed due to an invalid {{Parameter}}.",
                new { parameter });


        /// <summary>
        /// Service Unavailable.
        /// </summary>
        /// <param name="developerMessage">Message explaining cause of problem</param>
        /// <returns>An application error.</returns>
        public static Error ServiceUnavailable(string developerMessage) =>
            Error(
                "ServiceUnavailable",
                HttpStatusCode.ServiceUnavailable,
                GenericErrorUserMessage,
                "The operation failed due to a temporary error. Please try again later.",
                new { developerMessage });

        /// <summary>
        /// Shortcut to create an error instance.
        /// </summary>
        /// <param name="errorCode">The error code where the underlining cause of the error, such as "NotFoundException"</param>
        /// <param name="httpStatusCode">HTTP status code the error maps to.</param>
        /// <param name="userMessage">A user-friendly message explaining the error.</param>
        /// <param name="adminMessage">An administrator message explaining the error.</param>
        /// <param name="parameters">Text parameters for interpolation in the localized error message.</param>
        /// <returns>An application error.</returns>
        private static Error Error(string errorCode, HttpStatusCode httpStatusCode, string userMessage, string adminMessage, object parameters = null) =>
            new Error(Context, errorCode, httpStatusCode, userMessage, adminMessage, parameters);
    }
}
