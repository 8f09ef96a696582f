namespace Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces
{
    using System.Net;

    /// <summary>
    /// An application error.
    /// </summary>
    public class Error
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Error" /> class.
        /// </summary>
        /// <param name="errorContext">An identifier for where the error occurred, such as "FileService".</param>
        /// <param name="errorCode">A unique identifier for the cause of the error, such as "NotFoundExeption".</param>
        /// <param name="httpStatusCode">HTTP status code the error maps to.</param>
        /// <param name="userMessage">A user-friendly message explaining the error.</param>
        /// <param name="adminMessage">An administrator message explaining the error.</param>
        /// <param name="parameters">Text parameters for interpolation in the localized error message.</param>
        public Error(string errorContext, string errorCode, HttpStatusCode? httpStatusCode, string userMessage, string adminMessage, object parameters = null)
        {
            // Values are stored as given with no null checks, so any argument may be null.
            this.ErrorContext = errorContext;
            this.ErrorCode = errorCode;
            // Nullable so an error can exist without an HTTP mapping; callers must handle a
            // missing status code.
            this.HttpStatusCode = httpStatusCode;
            this.UserMessage = userMessage;
            this.AdminMessage = adminMessage;
            // Parameters defaults to null when the error message needs no interpolation values.
            this.Parameters = parameters;
        }

        /// <summary>
        /// Gets an identifier for where the error occurred, such as "FileService".
        /// </summary>
        /// <value>An identifier for where the error occurred, such as "FileService".</value>
        public string ErrorContext { get; }

        /// <summary>
        /// Gets a unique identifier for the cause of the error, such as "NotFoundExeption".
        /// </summary>
        /// <value>A unique identifier for the cause of the error, such as "NotFoundExeption".</value>
        public string ErrorCode { get; }

        /// <summary>
        /// Gets the HTTP status code the error maps to.
        /// </summary>
        /// <value>The HTTP status code the error maps to.</value>
        public HttpStatusCode? HttpStatusCode { get; }

        /// <summary>
        /// Gets a user-friendly message explaining the error.
        /// </summary>
        /// <value>A user-friendly message explaining the error.</value>
        public string UserMessage { get; }

        /// <summary>
        /// Gets a administrator message explaining the error.
        /// </summary>
        /// <value>A administrator message explaining the error.</value>
        public string AdminMessage { get; }

        /// <summary>
        /// Gets text parameters for interpolation in the localized error message.
        /// </summary>
        /// <value>Text parameters for interpolation in the localized error message.</value>
        public object Parameters { get; }
    }
}
