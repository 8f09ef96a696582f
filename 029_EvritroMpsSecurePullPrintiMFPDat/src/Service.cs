/*
 * Defines the health check shapes and a set of error factories. Every public method of Errors goes
 * through the private Error helper, which stamps the shared Context string, so errors raised here
 * carry the same marker. Each error pairs a code string with an HTTP status, a user message and an
 * admin message. Some also pass an anonymous object whose values match the double-brace
 * placeholders in their messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;
using Evritro.Exceptions;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService
{
    /// <summary>
    /// Reports one component's name, version, status and error text. StatusCheckResponse nests one
    /// for the service itself and a list for its dependencies.
    /// </summary>
    public class ComponentStatus
    {
        public string Name { get; set; }

        public string Version { get; set; }

        public Status Status { get; set; }

        public string Error { get; set; }
    }

    /// <summary>
    /// Static, so errors are built on demand, and each call returns a new Error instance.
    /// </summary>
    [Localizable]
    public static class Errors
    {
        /// <summary>
        ///     The Error Context is a marker showing where the error was raised from.
        /// </summary>
        public static string Context
        {
            // Returned on every call rather than stored, and every error built below carries it as
            // its context.
            get { return "SecurePullPrintiMFPDataServiceErrors"; }
        }

        #region error codes

        /// <summary>
        /// Shared by UnhandledException and InvalidParameter, so users see the same generic text
        /// while the admin message names the cause.
        /// </summary>
        public static readonly string GenericErrorUserMessage = "Oops! Something went wrong. If this problem persists, please contact your Administrator.";

        #endregion

        #region error methods

        /// <summary>
        ///     Returns an AuthorizationError SPPiMFP error.
        /// </summary>
        public static Error AuthorizationError()
        {
            // Returns 401 for a caller who is not authorized, while ForbiddenError below returns
            // 403 with the same messages. Callers tell them apart by status, not by text.
            return Error("AuthorizationError", HttpStatusCode.Unauthorized, "You are not authorized to access the requested resource.",
                         "You are not authorized to access the requested resource.");
        }

        /// <summary>
        ///     Returns an ForbiddenError SPPiMFP error.
        /// </summary>
        public static Error ForbiddenError()
        {
            return Error("ForbiddenError", HttpStatusCode.Forbidden, "You are not authorized to access the requested resource.",
                         "You are not authorized to access the requested resource.");
        }

        /// <summary>
        ///     Generic error for an unknown exception encountered while handling the request.
        /// </summary>
        public static Error UnhandledException(string exceptionName)
        {
            // The exception name goes only into the parameters, not into either message.
            return Error("UnhandledException", HttpStatusCode.InternalServerError, GenericErrorUserMessage,
                         "The operation failed due to an unhandled exception.", new {exceptionName});
        }

        /// <summary>
        ///     Returns an InvalidParameter SPPiMFP error.
        /// </summary>
        public static Error InvalidParameter(string parameter)
        {
            // The admin message holds {{Parameter}}, paired with the anonymous property parameter.
            // For example, InvalidParameter("card") gives status 400 with parameter set to card.
            return Error("InvalidParameter", HttpStatusCode.BadRequest, GenericErrorUserMessage,
                         "The operation failed due to an invalid {{Parameter}}.", new {parameter});
        }

        /// <summary>
        ///     Returns an JobAccessForbidden SPPiMFP error.
        /// </summary>
        public static Error JobAccessForbidden()
        {
            return Error("JobAccessForbidden", HttpStatusCode.Forbidden, "Access to request job has been denied.",
                           "Access to request job has been denied.");
        }

        /// <summary>
        ///     Returns an JobReleaseError SPPiMFP error.
        /// </summary>
        public static Error JobReleaseError()
        {
            // Release failures map to 500, with the same text for users and admins.
            return Error("JobReleaseError", HttpStatusCode.InternalServerError, "An error has occured during job release.",
                           "An error has occured during job release.");
        }

        /// <summary>
        ///     Returns an SentryRegistrationUnauthorized SPPiMFP error.
        /// </summary>
        public static Error SentryRegistrationUnauthorized()
        {
            // All three sentry errors return 401 but differ by code, so a client can tell a bad
            // install token from a failed card swipe.
            return Error("SentryRegistrationUnauthorized", HttpStatusCode.Unauthorized, "Sentry device registration install token is not valid. Request new install token.",
                           "Sentry device registration install token is not valid. Request new install token.");
        }

        /// <summary>
        ///     Returns an SentryUnauthorized SPPiMFP error.
        /// </summary>
        public static Error SentryUnauthorized()
        {
            return Error("SentryUnauthorized", HttpStatusCode.Unauthorized, "Invalid authorization for sentry.",
                           "Invalid authorization for sentry.");
        }

        /// <summary>
        ///     Returns an SentryCardSwipeAuthorizationFailed SPPiMFP error.
        /// </summary>
        public static Error SentryCardSwipeAuthorizationFailed()
        {
            return Error("SentryCardSwipeAuthorizationFailed", HttpStatusCode.Unauthorized, "An error occured during card swipe authentication.",
                           "An error occured during card swipe authentication.");
        }

        /// <summary>
        ///     Returns an IdentityServiceRegistrationFailure SPPiMFP error.
        /// </summary>
        public static Error IdentityServiceRegistrationFailure(string error)
        {
            // Both messages embed {{Error}}, paired with the error argument in the parameters
            // object.
            return Error("IdentityServiceRegistrationFailure", HttpStatusCode.InternalServerError, "Failed to register for client credentials; identity service fault '{{Error}}'",
                           "Failed to register for client credentials; identity service fault '{{Error}}'", new {error});
        }

        /// <summary>
        ///     Returns an SecurePrinterProvisioningOperationNotImplemented SPPiMFP error.
        /// </summary>
        public static Error SecurePrinterProvisioningOperationNotImplemented(string operation)
        {
            // Returns 501 and passes the operation name for the {{Operation}} placeholder.
            return Error("SecurePrinterProvisioningOperationNotImplemented", HttpStatusCode.NotImplemented, "The requested secure printer provisioning operation '{{Operation}}' has not implemented.",
                           "The requested secure printer provisioning operation '{{Operation}}' has not implemented.", new {operation});
        }
        /// <summary>
        ///     Returns an UpsertOutputAssetFailed SPPiMFP error.
        /// </summary>
        public static Error UpsertOutputAssetFailed(Guid customerId, string macAddress, string serialNumber)
        {
            // Returns 400 with MAC address and serial number placeholders in the admin message.
            // customerId also travels in the parameters, though neither message names it.
            return Error("UpsertOutputAssetFailed", HttpStatusCode.BadRequest, "Failed to create/update the asset.",
                           "Failed to create/update the asset with MAC address '{{MacAddress}}' and serial number '{{SerialNumber}}'.", new { customerId, macAddress, serialNumber });
        }

        /// <summary>
        ///     Returns an GetCustomerSettingsFailed SPPiMFP error.
        /// </summary>
        public static Error GetCustomerSettingsFailed(Guid customerId)
        {
            // Returns 500 and passes only the customer id, which neither message names.
            return Error("GetCustomerSettingsFailed", HttpStatusCode.InternalServerError, "Failed to get customer settings.",
                           "Failed to get customer settings.", new { customerId });
        }

        /// <summary>
        /// parameters defaults to null for errors without placeholders, such as AuthorizationError.
        /// </summary>
        private static Error Error(string errorCode, HttpStatusCode httpStatusCode, string userMessage, string adminMessage, object parameters = null)
        {
            return new Error(Context, errorCode, httpStatusCode, userMessage, adminMessage, parameters);
        }

        #endregion
    }

    /// <summary>
    /// Dependencies is not created here, so it stays null until set.
    /// </summary>
    public class StatusCheckResponse
    {
        public ComponentStatus Service { get; set; }

        public List<ComponentStatus> Dependencies { get; set; }
    }
}
