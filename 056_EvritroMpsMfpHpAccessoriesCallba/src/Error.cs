/*
 * Holds one error as an immutable record: the constructor sets every value once, and get-only
 * properties expose them, with separate messages for users and administrators.
 */
namespace Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces
{
    using System.Net;

    public class Error
    {
        public string ErrorContext { get; }
        public string ErrorCode { get; }
        /// <summary>
        /// Nullable, so an error can carry no HTTP status at all.
        /// </summary>
        public HttpStatusCode? HttpStatusCode { get; }
        public string UserMessage { get; }
        public string AdminMessage { get; }
        public object Parameters { get; }

        /// <summary>
        /// Parameters defaults to null when the caller omits it.
        /// </summary>
        public Error(string errorContext, string errorCode, HttpStatusCode? httpStatusCode, string userMessage, string adminMessage, object parameters = null)
        {
            this.ErrorContext = errorContext;
            this.ErrorCode = errorCode;
            this.HttpStatusCode = httpStatusCode;
            this.UserMessage = userMessage;
            this.AdminMessage = adminMessage;
            this.Parameters = parameters;
        }
    }
}
