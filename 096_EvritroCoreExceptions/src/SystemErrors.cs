using System;
using System.Net;

namespace Evritro.Core.Exceptions
{
    /// <summary>
    /// This class contains <see cref="N:Evritro.Core.Exceptions.SystemErrors" /> that may occur common errors within the system.
    /// These are pre-defined and should be called upon instead of creating your own in most cases to standardize error
    /// reporting.
    /// </summary>
    public static class SystemErrors
    {
        /// <summary>
        /// This is a plain string constant rather than a EvritroError, so it carries no error
        /// context, HTTP status or flag. Every EvritroError field below uses
        /// SystemErrorContext.Instance and passes its own field name as the error code.
        /// GetUserMessage uses that code as the resource key, so renaming a code without also
        /// renaming its resource entry leaves the message empty.
        /// </summary>
        public const string HttpServiceErrorUnavailable = "HttpServiceErrorUnavailable";

        /// <summary>
        /// Description: An unknown exception. The server encountered an unexpected
        /// condition which prevented it from fulfilling the request.
        /// Cause: Should be thrown when another system level error has not been thrown for an internal server error.
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.Unknown().Exception() instead.")]
        public static readonly EvritroError Unknown = new EvritroError(SystemErrorContext.Instance, "Unknown", HttpStatusCode.InternalServerError);

        /// <summary>
        /// The input item is not found in the system.
        /// Cause: Should be thrown when a P360ItemNotFound is not available
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.NotFound(item).Exception() instead.")]
        public static readonly EvritroError NotFound = new EvritroError(SystemErrorContext.Instance, "NotFound", HttpStatusCode.NotFound, true);

        /// <summary>
        /// Error due to a bad request
        /// Cause: Could be due to an invalid input like a wrong parameter or the input does not adhere to the constraints enforced by the system
        /// NOTE: Instead of this SystemError use BadRequestException and fill in the "ErrorCode" as required
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.InvalidInput(inputs).Exception() instead.")]
        public static readonly EvritroError InvalidInput = new EvritroError(SystemErrorContext.Instance, "InvalidInput", HttpStatusCode.BadRequest, true);

        /// <summary>
        /// Cannot find a particular dependency or dependent object
        /// Cause: An object used by the object being created is required but is not found
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.MissingDependency(objectType, objectValue).Exception() instead.")]
        public static readonly EvritroError MissingDependency = new EvritroError(SystemErrorContext.Instance, "MissingDependency", HttpStatusCode.BadRequest, true);

        /// <summary>
        /// Unable to delete item since it is referenced by another object.
        /// Cause: If path context is null, delete only succeeds if the item isn't referenced by any other object in the system.
        ///        If not null, pathContexts == empty @or@ not the only path context that is referencing the item
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.ItemStillReferenced(target, source).Exception() instead.")]
        public static readonly EvritroError ItemStillReferenced = new EvritroError(SystemErrorContext.Instance, "ItemStillReferenced", HttpStatusCode.BadRequest, true);

        /// <summary>
        /// This exception is thrown when an the user tries to create an object with an id that already exists within the system.
        /// Cause: The object already exists within the system
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.DuplicateEntry(objectType, objectValue).Exception() instead.")]
        public static readonly EvritroError DuplicateEntry = new EvritroError(SystemErrorContext.Instance, "DuplicateEntry", HttpStatusCode.BadRequest, true);

        /// <summary>
        /// The configuration builder could not read the configuration
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.ConfigurationReadFailed(className).Exception() instead.")]
        public static readonly EvritroError ConfigurationReadFailed = new EvritroError(SystemErrorContext.Instance, "ConfigurationReadFailed", HttpStatusCode.InternalServerError);

        /// <summary>
        /// One of the container cannot be validated by the YAML reader. Can suggest an inconsistency in the contents of the container.
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.ConfigurationInvalid(className).Exception() instead.")]
        public static readonly EvritroError ConfigurationInvalid = new EvritroError(SystemErrorContext.Instance, "ConfigurationInvalid", HttpStatusCode.InternalServerError);

        /// <summary>
        /// A required HTTP Header parameter is missing
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpHeaderMissing().Exception() instead.")]
        public static readonly EvritroError HttpHeaderMissing = new EvritroError(SystemErrorContext.Instance, "HttpHeaderMissing", HttpStatusCode.BadRequest, false);

        /// <summary>
        /// At least one of the given multiple HTTP Header is missing
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpHeadersMissing().Exception() instead.")]
        public static readonly EvritroError HttpHeadersMissing = new EvritroError(SystemErrorContext.Instance, "HttpHeadersMissing", HttpStatusCode.BadRequest, false);

        /// <summary>
        /// The provided HTTP Header is invalid
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpHeaderInvalid().Exception() instead.")]
        public static readonly EvritroError HttpHeaderInvalid = new EvritroError(SystemErrorContext.Instance, "HttpHeaderInvalid", HttpStatusCode.BadRequest, false);

        /// <summary>
        /// Authorization test failed. No level of detail is given to avoid divulging any potentially sensitive information.
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.AuthorizationError().Exception() instead.")]
        public static readonly EvritroError AuthorizationError = new EvritroError(SystemErrorContext.Instance, "AuthorizationError", HttpStatusCode.Unauthorized);

        /// <summary>
        /// The action URL "Data" method parameter does not match the input data intended to be validated
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpUrlDataMismatch().Exception() instead.")]
        public static readonly EvritroError HttpUrlDataMismatch = new EvritroError(SystemErrorContext.Instance, "HttpUrlDataMismatch", HttpStatusCode.BadRequest, false);

        /// <summary>
        /// The input message is an empty body
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpRequestEmpty().Exception() instead.")]
        public static readonly EvritroError HttpRequestEmpty = new EvritroError(SystemErrorContext.Instance, "HttpRequestEmpty", HttpStatusCode.BadRequest, false);

        /// <summary>
        /// The input batch request is invalid. It either does not contain the correct HTTP verb or Id is missing or incorrect.
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpInvalidBatchItemRequest().Exception() instead.")]
        public static readonly EvritroError HttpInvalidBatchItemRequest = new EvritroError(SystemErrorContext.Instance, "HttpInvalidBatchItemRequest", HttpStatusCode.BadRequest, false);

        /// <summary>
        /// The batch size provided exceeds the allowed maximum
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpBatchMaxSizeExceeded().Exception() instead.")]
        public static readonly EvritroError HttpBatchMaxSizeExceeded = new EvritroError(SystemErrorContext.Instance, "HttpBatchMaxSizeExceeded", HttpStatusCode.RequestEntityTooLarge, false);

        /// <summary>
        /// The input message is of an unsupported type
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpUnsupportedMediaType().Exception() instead.")]
        public static readonly EvritroError HttpUnsupportedMediaType = new EvritroError(SystemErrorContext.Instance, "HttpUnsupportedMediaType", HttpStatusCode.UnsupportedMediaType, false);

        /// <summary>
        /// The input message can't be deserialized
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpSerializationError().Exception() instead.")]
        public static readonly EvritroError HttpSerializationError = new EvritroError(SystemErrorContext.Instance, "HttpSerializationError", HttpStatusCode.InternalServerError);

        /// <summary>
        /// Service unavailable, i.e. not currently accepting connections
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpServiceUnavailable().Exception() instead.")]
        public static readonly EvritroError HttpServiceUnavailable = new EvritroError(SystemErrorContext.Instance, "HttpServiceUnavailable", HttpStatusCode.ServiceUnavailable, false);

        /// <summary>
        /// Service offline, shutting down, maintainance, etc.
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpServiceOffline().Exception() instead.")]
        public static readonly EvritroError HttpServiceOffline = new EvritroError(SystemErrorContext.Instance, "HttpServiceOffline", HttpStatusCode.ServiceUnavailable, false);

        /// <summary>
        /// The remote server encountered a system-level or uunexpected internal error. This may include such things as 
        /// an encounter with a trapped exception, null reference, read/write handle issues, etc. Admins should directly view
        /// service logs for more information if available.
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.HttpRemoteServerUnknownError().Exception() instead.")]
        public static readonly EvritroError HttpRemoteServerUnknownError = new EvritroError(SystemErrorContext.Instance, "HttpRemoteServerUnknownError", HttpStatusCode.InternalServerError);

        /// <summary>
        /// Contract validation failure(s)
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.ContractValidationFailed().Exception() instead.")]
        public static readonly EvritroError ContractValidationFailed = new EvritroError(SystemErrorContext.Instance, "ContractValidationFailed", HttpStatusCode.BadRequest, false);

        /// <summary>
        /// Invalid Parameter Serialization.  Format not supported for received data.
        /// </summary>
        [Obsolete("Use throw Evritro.Core.Exceptions.Errors.ContractSerializationFailed().Exception() instead.")]
        public static readonly EvritroError ContractSerializationFailed = new EvritroError(SystemErrorContext.Instance, "ContractSerializationFailed", HttpStatusCode.BadRequest, false);
    }
}
