/*
 * Catalog of the built-in system errors, plus the means to turn one into a throwable
 * EvritroServerException. Each static method returns a new Errors.Error that carries the context
 * name "SystemErrors", a code equal to the method's name, an HTTP status, user and admin messages,
 * and optionally an anonymous object of template values and an explicit user-resolvable flag.
 * Calling Exception() on that definition builds an ErrorContext and an EvritroError from it and
 * hands everything to the Error.CreateServerException factory. This code does not fill in the
 * {{Name}} placeholders in the messages; their values travel alongside as parameters.
 */
using System.Linq;
using System.Net;

namespace Evritro.Core.Exceptions
{
    /// <summary>
    /// Every call builds a new instance, so a caller may change AdminMessage on the one it receives
    /// without affecting later calls.
    /// </summary>
    public static class Errors
    {
        //Common Errors
        public static Error AuthorizationError()
        {
            // No resolvable flag is passed, so EvritroError later derives it from 401 and reports
            // this error as not user-resolvable.
            return new Error("AuthorizationError", HttpStatusCode.Unauthorized,
                "You are not authorized to access the requested resource.",
                "You are not authorized to access the requested resource.");
        }

        public static Error ForbiddenError()
        {
            return new Error("ForbiddenError", HttpStatusCode.Forbidden,
                "You are not authorized to access the requested resource.",
                "You are not authorized to access the requested resource.");
        }
         
        public static Error Unknown()
        {
            return new Error("Unknown", HttpStatusCode.InternalServerError,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        /// <summary>
        /// If the converted dictionary holds Item=order, Exception() produces a developer message
        /// of "The {{Item}} could not be found. [Item=order]". The 404 status makes the error
        /// user-resolvable.
        /// </summary>
        public static Error NotFound(string item)
        {
            return new Error("NotFound", HttpStatusCode.NotFound,
                        "The {{Item}} could not be found.",
                        "The {{Item}} could not be found.",
                new
                {
                    Item = item
                });
        }

        /// <summary>
        /// The BadRequest status means EvritroError treats this error as user-resolvable without an
        /// explicit flag.
        /// </summary>
        public static Error InvalidInput(string inputs)
        {
            return new Error("InvalidInput", HttpStatusCode.BadRequest,
                "The operation could not be completed due to invalid inputs. {{Inputs}}",
                "The operation could not be completed due to invalid inputs. {{Inputs}}",
                new
                {
                    Inputs = inputs
                });
        }

        /// <summary>
        /// ContractValidationFailed and ContractSerializationFailed share a message and a status;
        /// only the code tells them apart, and EvritroError equality compares context and code.
        /// </summary>
        public static Error ContractValidationFailed()
        {
            return new Error("ContractValidationFailed", HttpStatusCode.BadRequest,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        public static Error ContractSerializationFailed()
        {
            return new Error("ContractSerializationFailed", HttpStatusCode.BadRequest,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        /// <summary>
        /// This is the same text as SystemErrorContext.ContextName, and context equality is by
        /// case-insensitive name. So contexts built from either compare equal, and EvritroErrors
        /// built from them compare equal when their codes match.
        /// </summary>
        public static string Context
        {
            get { return "SystemErrors"; }
        }
         
        /// <summary>
        /// The explicit true marks the error user-resolvable. With BadRequest the status rule would
        /// give the same answer, but the flag is stored on the definition either way.
        /// </summary>
        public static Error MissingDependency(string objectType, string objectValue)
        {
            return new Error("MissingDependency", HttpStatusCode.BadRequest,
                "The {{ObjectType}} cannot be created as the specified {{ObjectValue}} does not exist.",
                "The {{ObjectType}} cannot be created as the specified {{ObjectValue}} does not exist.",
                new
                {
                    ObjectType = objectType,
                    ObjectValue = objectValue
                }, true);
        }

        public static Error ItemStillReferenced(string target, string source)
        {
            return new Error("ItemStillReferenced", HttpStatusCode.BadRequest,
                "The action cannot be completed as this {{Target}} is referenced by one or more {{Source}}.",
                "The action cannot be completed as this {{Target}} is referenced by one or more {{Source}}.",
                new
                {
                    Target = target,
                    Source = source
                }, true);
        }

        public static Error DuplicateEntry(string objectType, string objectValue)
        {
            return new Error("DuplicateEntry", HttpStatusCode.BadRequest,
                "The action cannot be completed as it would result in multiple {{ObjectType}} with the same value '{{ObjectValue}}'.",
                "The action cannot be completed as it would result in multiple {{ObjectType}} with the same value '{{ObjectValue}}'."
                , new
                {
                    ObjectType = objectType,
                    ObjectValue = objectValue
                }, true);
        }
 

        /// <summary>
        /// InternalServerError with no flag means the resulting EvritroError is not
        /// user-resolvable.
        /// </summary>
        public static Error ConfigurationReadFailed(string className)
        {
            return new Error("ConfigurationReadFailed", HttpStatusCode.InternalServerError,
                "An attempt to read the '{{ClassName}}' configuration class from the configuration store has failed. This configuration class is marked to not use defaults in case of failure.",
                "An attempt to read the '{{ClassName}}' configuration class from the configuration store has failed. This configuration class is marked to not use defaults in case of failure.",
                new
                {
                    ClassName = className
                });
        }

        public static Error ConfigurationInvalid(string className)
        {
            return new Error("ConfigurationInvalid", HttpStatusCode.InternalServerError,
                "The '{{ClassName}}' configuration class failed validation.",
                "The '{{ClassName}}' configuration class failed validation.",
                new
                {
                    ClassName = className
                });
        }

        // HTTP Errors \\

        public static Error HttpHeaderMissing()
        {
            return new Error("HttpHeaderMissing", HttpStatusCode.BadRequest,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        public static Error HttpHeadersMissing()
        {
            return new Error("HttpHeadersMissing", HttpStatusCode.BadRequest,
                "The operation could not be completed. No other information is available",
                "The operation could not be completed. No other information is available");
        }

        public static Error HttpHeaderInvalid()
        {
            return new Error("HttpHeaderInvalid", HttpStatusCode.BadRequest,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        public static Error HttpUrlDataMismatch()
        {
            return new Error("HttpUrlDataMismatch", HttpStatusCode.BadRequest,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        public static Error HttpRequestEmpty()
        {
            return new Error("HttpRequestEmpty", HttpStatusCode.BadRequest,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        public static Error HttpInvalidBatchItemRequest()
        {
            return new Error("HttpInvalidBatchItemRequest", HttpStatusCode.BadRequest,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        public static Error HttpBatchMaxSizeExceeded()
        {
            // 413 is outside the set of BadRequest, NotFound and Gone, so this request-side error
            // is reported as not user-resolvable.
            return new Error("HttpBatchMaxSizeExceeded", HttpStatusCode.RequestEntityTooLarge,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        public static Error HttpUnsupportedMediaType()
        {
            return new Error("HttpUnsupportedMediaType", HttpStatusCode.UnsupportedMediaType,
                "The operation could not be completed. No other information is available.",
                "The operation could not be completed. No other information is available.");
        }

        public static Error HttpSerializationError()
        {
            return new Error("HttpSerializationError", HttpStatusCode.InternalServerError,
                "An error occurred while attempting a serialization/deserialization operation.",
                "An error occurred while attempting a serialization/deserialization operation.");
        } 

        public static Error HttpServiceUnavailable()
        {
            return new Error("HttpServiceUnavailable", HttpStatusCode.ServiceUnavailable,
                "The service is currently unavailable.",
                "The service is currently unavailable.");
        }

        public static Error HttpServiceOffline()
        {
            return new Error("HttpServiceOffline", HttpStatusCode.ServiceUnavailable,
                "The service is currently offline.",
                "The service is currently offline.");
        }

        public static Error HttpRemoteServerUnknownError()
        {
            return new Error("HttpRemoteServerUnknownError", HttpStatusCode.InternalServerError,
                "The service returned an unknown error and is currently unavailable.",
                "The service returned an unknown error and is currently unavailable.");
        }

        /// <summary>
        /// The status comes from the caller, so resolvability follows it: 400 or 404 gives true,
        /// while 401 or 409 gives false. HttpServiceError.For sends statuses from 400 to 499 here.
        /// </summary>
        public static Error HttpServiceClientError(HttpStatusCode httpStatusCode)
        {
            return new Error("HttpServiceClientError", httpStatusCode,
                                        "Something went wrong.",
                                        "A client error was encountered. No further information is available.");
        }

        /// <summary>
        /// HttpServiceError.For sends every status outside 400 to 499 here, including 2xx and 3xx
        /// values, and all of them end up not user-resolvable.
        /// </summary>
        public static Error HttpServiceServerError(HttpStatusCode httpStatusCode)
        {
            return new Error("HttpServiceServerError", httpStatusCode,
                            "Something went wrong. Please try again later.",
                            "An internal error was encountered. The error has been logged. Please try again later.");
        }

        /// <summary>
        /// Holds one error definition until it becomes an exception; only AdminMessage can change
        /// after construction.
        /// </summary>
        public class Error
        {
            public string ErrorContext { get; }
            public string ErrorCode { get; }
            public HttpStatusCode HttpStatusCode { get; }

            public string UserMessage { get; }

            /// <summary>
            /// This is settable so a caller can replace the admin text; Exception() uses it both as
            /// the admin message and as the fallback developer message.
            /// </summary>
            public string AdminMessage { get; set; }

            /// <summary>
            /// Untyped; in this catalog it is an anonymous object or null, and Exception() converts
            /// it with Util.ObjectToDictionary.
            /// </summary>
            public object Parameters { get; }

            /// <summary>
            /// Null means undecided, and EvritroError then derives the flag from HttpStatusCode.
            /// </summary>
            public bool? IsUserResolvable { get; }

            /// <summary>
            /// Protected so that derived definitions can use a context name other than
            /// SystemErrors.
            /// </summary>
            protected Error(string errorContext, string errorCode, HttpStatusCode httpStatusCode,
                string userMessage, string adminMessage, object parameters = null,
                bool? isUserResolvable = null)
            {
                ErrorContext = errorContext;
                ErrorCode = errorCode;
                HttpStatusCode = httpStatusCode;
                UserMessage = userMessage;
                AdminMessage = adminMessage;
                IsUserResolvable = isUserResolvable;
                Parameters = parameters;
            }

            /// <summary>
            /// Internal shortcut that pins the context to Errors.Context; every factory method in
            /// this class uses it.
            /// </summary>
            internal Error(string errorCode, HttpStatusCode httpStatusCode,
                string userMessage, string adminMessage, object parameters = null,
                bool? isUserResolvable = null)
                : this(Errors.Context, errorCode, httpStatusCode, userMessage, adminMessage, parameters, isUserResolvable)
            {
            }

            /// <summary>
            /// Each call builds fresh context and EvritroError objects, so exceptions made from one
            /// definition share no error instances.
            /// </summary>
            public EvritroServerException Exception(string developerMessage = null, System.Exception innerException = null)
            {
                // A blank developer message falls back to AdminMessage.
                if (string.IsNullOrWhiteSpace(developerMessage))
                {
                    developerMessage = AdminMessage;
                }

                var paramDictionary = Util.ObjectToDictionary(Parameters);
                if (paramDictionary.Any())
                {
                    // Each parameter is appended as [Key=Value], separated by spaces. For example,
                    // Target=order and Source=invoices add " [Target=order] [Source=invoices]"
                    // after the message.
                    developerMessage +=  " " + string.Join(" ", paramDictionary.Select(kv => string.Format("[{0}={1}]", kv.Key, kv.Value)));
                }

                // The context name is wrapped in the nested ErrorContext subclass because
                // EvritroErrorContext is abstract; a blank name would throw there.
                var errorContext = new ErrorContext(ErrorContext);

                // The nullable flag is passed on, so EvritroError either keeps it or derives it
                // from the status.
                var evritroError = new EvritroError(errorContext, ErrorCode, HttpStatusCode, IsUserResolvable);
                // The name is fully qualified because, inside Errors, Error refers to the nested
                // definition class and not to the static factory.
                return Evritro.Core.Exceptions.Error.CreateServerException(developerMessage, innerException, evritroError, UserMessage, AdminMessage, paramDictionary);
            }
        }

        /// <summary>
        /// This concrete type exists because EvritroErrorContext is abstract; equality still goes
        /// by name alone.
        /// </summary>
        public class ErrorContext : EvritroErrorContext
        {
            public ErrorContext(string errorContext) : base(errorContext)
            {

            }
        }
    }
}
