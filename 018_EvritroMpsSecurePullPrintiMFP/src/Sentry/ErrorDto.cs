using System.Collections.Generic;
using System.Net;

namespace Evritro.Sentry.Service.DTO
{
    /// <summary>
    /// The error body the services answer with: the error's context, code and HTTP status, its
    /// messages and the parameters for their placeholders.
    /// </summary>
    public class ErrorDto
    {
        public string ErrorContext { get; set; }

        public string ErrorCode { get; set; }

        public HttpStatusCode? Status { get; set; }

        public string UserMessage { get; set; }

        public string AdminMessage { get; set; }

        public string DeveloperMessage { get; set; }

        public Dictionary<string, string> Parameters { get; set; }
    }
}
