/*
 * Static factory for EvritroServerException, with many overloads that differ only in which
 * optional pieces they accept: an inner exception, an error-context override, an admin message,
 * and parameters given either as a string dictionary or as an arbitrary object. Each overload
 * fills the pieces it lacks with null or an empty dictionary and calls a longer overload. Only the
 * seven-argument overload at the bottom validates its input and constructs the exception.
 * Object-typed parameters pass through Util.ObjectToDictionary before they reach it.
 */
using System;
using System.Collections.Generic;

namespace Evritro.Core.Exceptions
{
    public static class Error
    {
         public static EvritroServerException CreateServerException(string developerMessage, EvritroError error, string userMessage)
        {
            // A bare null binds to the Dictionary overload below rather than the object one,
            // because Dictionary is the more specific type.
            return CreateServerException(developerMessage, error, userMessage, null);
        }

        public static EvritroServerException CreateServerException(string developerMessage, EvritroError error,
            string userMessage, Dictionary<string, string> parameters)
        {
            // A null dictionary becomes an empty one here, so exceptions created along this route
            // never carry null Parameters.
            return CreateServerException(developerMessage, error, userMessage, null,
                parameters ?? new Dictionary<string, string>());
        }

        public static EvritroServerException CreateServerException(string developerMessage, EvritroError error,
            string userMessage, string adminMessage, Dictionary<string, string> parameters)
        {
            // The two nulls fill the inner-exception and context-override slots; with a Dictionary
            // argument, the call binds to the final constructing overload.
            return CreateServerException(developerMessage, null, null, error, userMessage, adminMessage,
                parameters ?? new Dictionary<string, string>());
        }

        public static EvritroServerException CreateServerException(string developerMessage, EvritroError error,
            string userMessage, object parameters)
        {
            // Because parameters is typed object here, the call binds to the object overload that
            // takes an admin message, not to the Dictionary one.
            return CreateServerException(developerMessage, error, userMessage, null, parameters);
        }

        public static EvritroServerException CreateServerException(string developerMessage, EvritroError error,
            string userMessage, string adminMessage, object parameters)
        {
            return CreateServerException(developerMessage, null, null, error, userMessage, adminMessage,
                Util.ObjectToDictionary(parameters));
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException, EvritroError error, string userMessage)
        {
            // The null fills the context-override slot, so the call binds to the overload taking
            // EvritroErrorContext, which then supplies an empty dictionary.
            return CreateServerException(developerMessage, innerException, null, error, userMessage);
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException, EvritroError error, string userMessage, Dictionary<string, string> parameters)
        {
            // Unlike the overloads without an inner exception, this route passes a null dictionary
            // through unchanged.
            return CreateServerException(developerMessage, innerException, error, userMessage, null, parameters);
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException, EvritroError error, string userMessage, string adminMessage,
            Dictionary<string, string> parameters)
        {
            return CreateServerException(developerMessage, innerException, null, error, userMessage, adminMessage, parameters);
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException, EvritroError error, string userMessage, object parameters)
        {
            return CreateServerException(developerMessage, innerException, error, userMessage, null,
                Util.ObjectToDictionary(parameters));
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException, EvritroError error, string userMessage, string adminMessage,
            object parameters)
        {
            return CreateServerException(developerMessage, innerException, null, error, userMessage, adminMessage,
                Util.ObjectToDictionary(parameters));
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException, EvritroErrorContext errorContextOverride, EvritroError error, string userMessage)
        {
            // This supplies a fresh empty dictionary, so the exception always has a Parameters
            // instance on this route.
            return CreateServerException(developerMessage, innerException, errorContextOverride, error, userMessage,
                new Dictionary<string, string>());
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException, EvritroErrorContext errorContextOverride,
            EvritroError error, string userMessage, object parameters)
        {
            return CreateServerException(developerMessage, innerException, errorContextOverride,
                error, userMessage, null, Util.ObjectToDictionary(parameters));
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException, EvritroErrorContext errorContextOverride,
            EvritroError error, string userMessage, string adminMessage, object parameters)
        {
            return CreateServerException(developerMessage, innerException, errorContextOverride, error, userMessage,
                adminMessage, Util.ObjectToDictionary(parameters));
        }

        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException,
            EvritroErrorContext errorContextOverride,
            EvritroError error, string userMessage, Dictionary<string, string> parameters)
        {
            return CreateServerException(developerMessage, innerException, errorContextOverride, 
                error, userMessage, null, parameters);
        }

        /// <summary>
        /// This is the terminal overload and the only one that validates and constructs; the
        /// shorter overloads reach it directly or through each other.
        /// </summary>
        public static EvritroServerException CreateServerException(string developerMessage,
            Exception innerException,
            EvritroErrorContext errorContextOverride,
            EvritroError error, string userMessage, string adminMessage, Dictionary<string, string> parameters)
        {
            // Rejecting a null error here is stricter than the EvritroServerException constructor,
            // which would substitute SystemErrors.Unknown without complaint.
            if (error == null)
            {
                throw new ArgumentNullException(nameof(error));
            }

            // Arguments are forwarded by position: adminMessage becomes AdminMessage and
            // developerMessage becomes the exception's Message.
            var exception = new EvritroServerException(developerMessage, innerException, errorContextOverride,
                error, userMessage, adminMessage, parameters);
            return exception;
        }
    }
}
