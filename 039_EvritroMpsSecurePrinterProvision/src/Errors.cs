/*
 * Builds the service's error descriptors. Each public factory passes a fixed code, an HTTP status,
 * a user message and an admin message to the private Error helper, which adds the shared Context
 * and constructs the library Error. Messages may contain {{Name}} placeholders whose names match
 * properties of the anonymous parameters object, so a placeholder and its property must be renamed
 * together. Most codes come from nameof, so renaming such a method also changes the code string it
 * produces.
 */
using System;
using System.Net;
using Evritro.Exceptions;

namespace Evritro.Mps.Secure.Printer.Provisioning
{
    /// <summary>
    /// Errors used by SecurePrinter provisioning service and worklfows.
    /// </summary>
    [Localizable]
    public static class Errors
    {
        /// <summary>
        /// Shared by every error built here through the Error helper, so changing it changes the
        /// context of all of them.
        /// </summary>
        public static string Context => "SecurePrinterProvisioningServiceErrors";

        /// <summary>
        /// Most factories use this as the user message so end users see the same text, and
        /// GeneralFailure also uses it as the admin message.
        /// </summary>
        public static readonly string GenericErrorUserMessage = "Oops! Something went wrong. If this problem persists, please contact your Administrator.";


        #region Global

        /// <summary>
        /// The code is a literal rather than nameof, so it stays fixed if the method is renamed;
        /// this maps to 503 and records the service name only in the parameters.
        /// </summary>
        public static Error ServiceUnavailable(string service)
            => Error("ServiceUnavailable",
                HttpStatusCode.ServiceUnavailable,
                GenericErrorUserMessage,
                @"The operation failed due to a temporary error. Please try again later.", 
                new { Service = service });

        /// <summary>
        /// Like ServiceUnavailable, this uses a literal code; it returns 500 with the exception
        /// name as its only parameter, which neither message shows.
        /// </summary>
        public static Error UnhandledException(string exceptionName) 
            => Error("UnhandledException", 
                HttpStatusCode.InternalServerError,
                GenericErrorUserMessage,
                "The operation failed due to an unhandled exception.",
                new { ExceptionName = exceptionName });

        /// <summary>
        /// The admin message names the parameter through {{Parameter}}, which matches the Parameter
        /// property below, while the user sees only the generic text.
        /// </summary>
        public static Error InvalidParameter(string parameter)
            => Error(nameof(InvalidParameter), 
                HttpStatusCode.BadRequest,
                GenericErrorUserMessage, 
                "The operation failed due to an invalid {{Parameter}}.",
                new { Parameter = parameter });

        #endregion

        /// <summary>
        /// Returns 400 with the generic text as both user and admin message, so only the
        /// OperationId parameter tells one occurrence from another.
        /// </summary>
        public static Error GeneralFailure(Guid operationId)
            => Error(nameof(GeneralFailure),
                HttpStatusCode.BadRequest,
                GenericErrorUserMessage,
                GenericErrorUserMessage,
                new { OperationId = operationId });

        /// <summary>
        /// The only factory here that returns 401; it omits parameters, so the helper's null
        /// default is passed.
        /// </summary>
        public static Error RemoteHostConnectionNotAllowed()
            => Error(nameof(RemoteHostConnectionNotAllowed),
                HttpStatusCode.Unauthorized,
                "Authorization has been denied for this request.",
                "Authorization has been denied for this request.");

        /// <summary>
        /// Returns 400 when a provisioning request lacks needed data, and the operation id goes
        /// only into the parameters.
        /// </summary>
        public static Error InsufficentData(Guid operationId)
            => Error(nameof(InsufficentData),
                HttpStatusCode.BadRequest,
                GenericErrorUserMessage,
                "Insufficent data available in provisioning request.",
                new { OperationId = operationId });

        /// <summary>
        /// Both messages carry AssetId and Reason placeholders, so the user sees the reason text
        /// exactly as the caller supplied it.
        /// </summary>
        public static Error SecurePrinterNotValid(Guid operationId, Guid assetId, string reason)
            => Error(nameof(SecurePrinterNotValid), 
                HttpStatusCode.BadRequest,
                "Secure printer '{{AssetId}}' is not valid: '{{Reason}}'",
                "Secure printer '{{AssetId}}' is not valid '{{Reason}}'",
                new { OperationId = operationId, AssetId = assetId, Reason = reason });

        /// <summary>
        /// Returns 404; the placeholder must match the anonymous property name
        /// ProvisioningOperationId, not the argument name id.
        /// </summary>
        public static Error ProvisioningOperationNotFound(Guid id)
            => Error(nameof(ProvisioningOperationNotFound), 
                HttpStatusCode.NotFound,
                GenericErrorUserMessage, 
                "Provisioning operation with identifier '{{ProvisioningOperationId}}', not found.",
                new { ProvisioningOperationId = id });

        /// <summary>
        /// Maps an expired operation to 504 GatewayTimeout and shows its id to the user as well as
        /// the admin.
        /// </summary>
        public static Error ProvisioningOperationExpired(Guid id)
            => Error(nameof(ProvisioningOperationExpired),
                HttpStatusCode.GatewayTimeout,
                "Provisioning operation '{{ProvisioningOperationId}}' has expired.",
                "Provisioning operation '{{ProvisioningOperationId}}' has expired.",
                new { ProvisioningOperationId = id });

        /// <summary>
        /// Returns 409 for a request that lists the same asset more than once; only the request's
        /// operation id is recorded, not the repeated asset.
        /// </summary>
        public static Error DuplicateProvisioningOperationsDetected(Guid operationId)
            => Error(nameof(DuplicateProvisioningOperationsDetected),
                HttpStatusCode.Conflict,
                "Duplicate secure printer provisioning operation detected, each asset can only appear once in the request.",
                "Duplicate secure printer provisioning operation detected, each asset can only appear once in the request .",
                new { OperationId = operationId });

        /// <summary>
        /// Returns 409 and records the new operation id, the one already running and the asset,
        /// none of which appear in either message.
        /// </summary>
        public static Error SecurePrinterProvisioningOperationAlreadyInProgress(Guid operationId, Guid assetId, Guid existingOperationId)
            => Error(nameof(SecurePrinterProvisioningOperationAlreadyInProgress),
                HttpStatusCode.Conflict,
                "Secure printer provisioning operation is already in progress.",
                "Secure printer provisioning operation is already in progress.",
                new { OperationId = operationId, AssetId = assetId, ExistingOperationId = existingOperationId });

        /// <summary>
        /// The {{Type}} placeholder in both messages matches the Type property, which holds the
        /// requested type passed by the caller.
        /// </summary>
        public static Error SecurePrinterDoesNotSupportRequestedType(Guid operationId, Guid assetId, string type)
            => Error(nameof(SecurePrinterDoesNotSupportRequestedType),
                HttpStatusCode.BadRequest,
                "Secure printer does not supported release by '{{Type}}'.", 
                "Secure printer does not supported release by '{{Type}}'.",
                new { OperationId = operationId, AssetId = assetId, Type = type });


        /// <summary>
        /// Returns 409; the admin message names the status already set, while the allowed statuses
        /// are recorded only as a parameter.
        /// </summary>
        public static Error ProvsioningOperationStatusAlreadySet(Guid operationId, string status, string allowedStatuses)
            => Error(nameof(ProvsioningOperationStatusAlreadySet),
                HttpStatusCode.Conflict,
                GenericErrorUserMessage,
                "Provisioning operation with status '{{Status}}', has already been set.", 
                new { OperationId = operationId, Status = status, AllowedStatuses = allowedStatuses });

        /// <summary>
        /// Returns 409 when progress is posted for an operation that, per its admin message, is not
        /// in progress.
        /// </summary>
        public static Error ProvsioningOperationExecutionProgressUpdateNotAllowed(Guid operationId)
            => Error(nameof(ProvsioningOperationExecutionProgressUpdateNotAllowed),
                HttpStatusCode.Conflict,
                GenericErrorUserMessage,
                "Provisioning operation execution progress can only be applied to operations in progress.",
                new { OperationId = operationId });

        /// <summary>
        /// Returns 409 when some descendant is in neither of the two states that
        /// ProvisioningOperationStatusExtensions.HasCompleted accepts, Completed or Expired.
        /// </summary>
        public static Error DescendentProvsioningOperationsAreNotCompletedOrExpired(Guid operationId)
            => Error(nameof(DescendentProvsioningOperationsAreNotCompletedOrExpired),
                HttpStatusCode.Conflict,
                GenericErrorUserMessage,
                "At least one descendant provisioning operation has not yet completed or expired.",
                new { OperationId = operationId });

        /// <summary>
        /// Returns 400, not a 5xx status, and shows the caller's reason text to the user.
        /// </summary>
        public static Error DeploymentServiceCommunicationFailure(Guid operationId, string reason)
            => Error(nameof(DeploymentServiceCommunicationFailure),
                HttpStatusCode.BadRequest,
                "Failed to communicate with deployment service: '{{Reason}}'",
                "Failed to communicate with deployment service: '{{Reason}}'",
                new { OperationId = operationId, Reason = reason });

        /// <summary>
        /// Expected and Actual are recorded only as parameters, and both messages stay fixed text.
        /// </summary>
        public static Error AuthenticationWorkflowsNotAllowed(Guid operationId, string expected, string actual)
            => Error(nameof(AuthenticationWorkflowsNotAllowed),
                HttpStatusCode.BadRequest,
                "The authentication workflows are not allowed for this request.",
                "The authentication workflows are not allowed for this request.",
                new { OperationId = operationId, Expected = expected, Actual = actual });

        /// <summary>
        /// The invalid workflows arrive as one string and are recorded only as a parameter.
        /// </summary>
        public static Error AuthenticationWorkflowsInvalid(Guid operationId, string invalidAuthenticationWorkflows)
            => Error(nameof(AuthenticationWorkflowsInvalid),
                HttpStatusCode.BadRequest,
                "The one or more authentication workflows are invalid.",
                "The one or more authentication workflows are invalid.",
                new { OperationId = operationId, InvalidAuthenticationWorkflows = invalidAuthenticationWorkflows });

        /// <summary>
        /// Uses a literal code and passes no parameters, so the helper passes null for them.
        /// </summary>
        public static Error SecurePrinterMissingClientCredentials()
            => Error("SecurePrinterMissingClientCredentials",
                HttpStatusCode.BadRequest,
                "Identity service credentials are missing.",
                "Identity service credentials are missing.");

        /// <summary>
        /// The identity service's error text is kept in the parameters but appears in neither
        /// message.
        /// </summary>
        public static Error SecurePrinterFailedToGetAccessToken(string error)
            => Error("SecurePrinterFailedToGetAccessToken",
                HttpStatusCode.BadRequest,
                "Failed to get access token from identity service.",
                "Failed to get access token from identity service.",
                new { Error = error });


        #region Private methods

        /// <summary>
        /// Every factory above goes through this constructor; parameters defaults to null for
        /// errors with nothing to record.
        /// </summary>
        private static Error Error(
            string errorCode,
            HttpStatusCode httpStatusCode,
            string userMessage,
            string adminMessage,
            object parameters = null)
        {
            // Supplies the fixed Context so callers never pass it.
            return new Error(Context, errorCode, httpStatusCode, userMessage, adminMessage, parameters);
        }


        #endregion
    }
}
