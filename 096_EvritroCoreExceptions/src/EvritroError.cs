/*
 * Immutable identity of an error: a context plus a code, with an HTTP status and a user-resolvable
 * flag attached. The constructor rejects a null context or a blank code and fills in a missing
 * flag from the status. Equality and hashing look only at context and code, and ignore case in the
 * code.
 */
using System;
using System.Globalization;
using System.Net;

namespace Evritro.Core.Exceptions
{
    public sealed class EvritroError
    {
        public EvritroErrorContext ErrorContext { get; private set; }

        public string ErrorCode { get; private set; }

        public HttpStatusCode HttpStatusCode { get; private set; }

        /// <summary>
        /// Always set after construction: it holds either the caller's value or the result of the
        /// status-based rule.
        /// </summary>
        public bool IsUserResolvable { get; private set; }

        public EvritroError(EvritroErrorContext errorContext, string errorCode, HttpStatusCode httpStatusCode = HttpStatusCode.InternalServerError, bool? isUserResolvable = null)
        {
            if (errorContext == null)
            {
                throw new ArgumentNullException("errorContext");
            }

            if (string.IsNullOrWhiteSpace(errorCode))
            {
                throw new ArgumentException(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        "The argument '{0}' must not be null, empty or whitespace.",
                        "errorCode"),
                        "errorCode");
            }

            ErrorContext = errorContext;
            ErrorCode = errorCode;
            HttpStatusCode = httpStatusCode;
            // For example, 404 with no flag gives true, 500 gives false, and an explicit false
            // overrides even a 400.
            IsUserResolvable = isUserResolvable ?? DetermineIfUserCanResolve(httpStatusCode);
        }

        public override bool Equals(Object obj)
        {
            var error = obj as EvritroError;
            if (error == null)
            {
                return false;
            }

            // Status and resolvability play no part, so two errors that differ only in status are
            // equal.
            return
                ErrorContext.Equals(error.ErrorContext)
                && string.Equals(ErrorCode, error.ErrorCode, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            // The hash combines the context's own hash with a case-insensitive hash of the code,
            // so it agrees with Equals.
            return unchecked((ErrorContext.GetHashCode() * 397) ^ StringComparer.OrdinalIgnoreCase.GetHashCode(ErrorCode));
        }

        /// <summary>
        /// Only 400, 404 and 410 count as fixable by the user; every other status, including other
        /// 4xx codes such as 401 or 409, returns false.
        /// </summary>
        public static bool DetermineIfUserCanResolve(HttpStatusCode httpStatusCode)
        {
            switch (httpStatusCode)
            {
                case HttpStatusCode.BadRequest:
                case HttpStatusCode.NotFound:
                case HttpStatusCode.Gone:
                    return true; //User can resolve these errors
            }

            return false;
        }
    }
}
