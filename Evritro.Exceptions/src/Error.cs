namespace Evritro.Exceptions
{
    using System.Net;

    /// <summary>
    /// An application error: where it occurred, its code, the HTTP status it maps to, the user and
    /// administrator messages and the parameters for their {{Placeholders}}.
    /// </summary>
    public class Error
    {
        public Error(string context, string errorCode, HttpStatusCode? httpStatusCode, string userMessage, string adminMessage, object parameters = null)
        {
            this.ErrorContext = context;
            this.ErrorCode = errorCode;
            this.HttpStatusCode = httpStatusCode;
            this.UserMessage = userMessage;
            this.AdminMessage = adminMessage;
            this.Parameters = parameters;
        }

        public string ErrorContext { get; }

        public string ErrorCode { get; }

        public HttpStatusCode? HttpStatusCode { get; }

        public string UserMessage { get; }

        public string AdminMessage { get; }

        public object Parameters { get; }
    }
}
