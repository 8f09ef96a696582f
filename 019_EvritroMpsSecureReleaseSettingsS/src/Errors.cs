/*
 * Builds the service's Error values through factory methods, each with a fixed error code, HTTP
 * status, user message and admin message. All of them pass through the private Error helper, which
 * stamps each error with the same Context. Admin messages contain {{Name}} placeholders whose
 * names match the properties of the anonymous parameters object passed alongside. Errors about
 * service or lookup failures show users the generic message, while errors about profile input
 * (name, duplicates, default deletion, invalid request) give users a specific message.
 */
using System;
using System.Net;
using Evritro.Exceptions;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    [Localizable]
    public static class Errors
    {
        #region Private Constants
        /// <summary>
        /// Shown to users by ServiceUnavailable, UnhandledException, InvalidParameter,
        /// CustomerNotFound, ProfileNotFound, CustomerNotLicensed and FailedToGetAdminAccessToken,
        /// so only the admin message and parameters tell these cases apart.
        /// </summary>
        private const string GenericErrorUserMessage = "Oops! Something went wrong. If this problem persists, please contact your Administrator.";
        #endregion
        
        #region Properties
        /// <summary>
        /// Resolves to "SecureReleaseSettingsService", because nameof yields only the last
        /// identifier. Changing LegacyServiceName changes the context of every error built here.
        /// </summary>
        public static string Context => Constants.LegacyServiceName;
        #endregion

        #region Public Static Methods
        public static Error ServiceUnavailable(string service)
        {
            return Error("ServiceUnavailable", HttpStatusCode.ServiceUnavailable, GenericErrorUserMessage,
                "The operation failed due to a temporary error. Please try again later.",
                new { Service = service });
        }
        
        public static Error UnhandledException(string exceptionName)
        {
            return Error("UnhandledException", HttpStatusCode.InternalServerError, GenericErrorUserMessage,
                "The operation failed due to an unhandled exception.",
                new { ExceptionName = exceptionName });
        }

        /// <summary>
        /// The parameter name is the only detail passed, so callers must supply a meaningful name
        /// for {{Parameter}} to identify the bad input.
        /// </summary>
        public static Error InvalidParameter(string parameter)
        {
            return Error("InvalidParameter", HttpStatusCode.BadRequest, GenericErrorUserMessage,
                "The operation failed due to an invalid {{Parameter}}.", new { Parameter = parameter });
        }

        public static Error CustomerNotFound(Guid customerId)
        {
            return Error("CustomerNotFound", HttpStatusCode.NotFound, GenericErrorUserMessage,
                "Customer {{CustomerId}} not found.", new { CustomerId = customerId });
        }
        
        public static Error ProfileNotFound(Guid customerId, Guid profileId)
        {
            return Error("ProfileNotFound", HttpStatusCode.NotFound, GenericErrorUserMessage,
                "Profile {{ProfileId}} with Customer {{CustomerId}} not found.", new { CustomerId = customerId, ProfileId = profileId });
        }

        /// <summary>
        /// Takes no parameters, so the helper's parameters default to null, and the user and admin
        /// messages are identical.
        /// </summary>
        public static Error InvalidProfileName()
        {
            return Error("InvalidProfileName", HttpStatusCode.BadRequest, 
                "Profile name can not be null or empty.", 
                "Profile name can not be null or empty.");
        }
        
        /// <summary>
        /// Returns 409 Conflict. The user message leaves out the name and customer, which appear
        /// only in the admin message.
        /// </summary>
        public static Error DuplicateProfileName(Guid customerId, string profileName)
        {
            return Error("DuplicateProfileName", HttpStatusCode.Conflict,
                "Profile name already in use.", "Profile name {{ProfileName}} for customer {{CustomerId}} already in user.",
                new { ProfileName = profileName, CustomerId = customerId });
        }
        
        /// <summary>
        /// Returns 403 Forbidden when a customer's default profile is targeted for deletion,
        /// reporting both customer and profile ids to admins.
        /// </summary>
        public static Error DeleteDefaultProfileNotAllowed(Guid customerId, Guid profileId)
        {
            return Error("DeleteDefaultProfileNotAllowed", HttpStatusCode.Forbidden,
                "Delete default profile is not allowed.", "Delete customer {{CustomerId}} default profile {{ProfileId}} is not allowed.",
                new { CustomerId = customerId, ProfileId = profileId });
        }

        /// <summary>
        /// The caller's message goes verbatim into {{Message}}. It reaches only the admin text, not
        /// the user text.
        /// </summary>
        public static Error InvalidProfileRequest(string message)
        {
            return Error("InvalidProfileRequest", HttpStatusCode.BadRequest, "Invalid profile request", 
                "Invalid profile request due to {{Message}}", new { Message = message });
        }

        public static Error CustomerNotLicensed(Guid customerId, string licenseBundles)
        {
            return Error("CustomerNotLicensed", HttpStatusCode.NotFound, GenericErrorUserMessage,
                "Customer {{CustomerId}} not licensed for license {{Licenses}}.", new { CustomerId = customerId, Licenses = licenseBundles });
        }
        
        /// <summary>
        /// Shares UnhandledException's status and admin text, but carries its own error code and
        /// the ErrorMessage parameter.
        /// </summary>
        public static Error FailedToGetAdminAccessToken(string errorMessage)
        {
            return Error("FailedToGetAdminAccessToken", HttpStatusCode.InternalServerError, GenericErrorUserMessage,
                "The operation failed due to an unhandled exception.",
                new { ErrorMessage = errorMessage });
        }
        #endregion
        
        #region Private Static Methods
        /// <summary>
        /// The single place where Context is attached. parameters defaults to null, which factories
        /// without placeholders, such as InvalidProfileName, rely on.
        /// </summary>
        private static Error Error(string errorCode, HttpStatusCode httpStatusCode, string userMessage, string adminMessage, object parameters = null)
        {
            return new Error(Context, errorCode, httpStatusCode, userMessage, adminMessage, parameters);
        }
        #endregion
    }
}
