/*
 * Exception that carries a structured EvritroError alongside the usual message and inner
 * exception, plus optional user text, admin text, parameters and a context override. The developer
 * message becomes the base Exception.Message. The shorter constructors chain to the seven-argument
 * one, and every constructor except the serialization one replaces a null error with
 * SystemErrors.Unknown. GetObjectData and the protected constructor save and restore the extra
 * fields under matching keys. SystemErrorContext supplies a shared context whose name matches the
 * built-in errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace Evritro.Core.Exceptions
{
    [Serializable]
    public class EvritroServerException : Exception
    {
        /// <summary>
        /// Set only through the long constructors. Errors.Error.Exception always leaves it null,
        /// while Error.CreateServerException can forward a caller's override.
        /// </summary>
        public EvritroErrorContext ErrorContextOverride { get; private set; }

        public EvritroError Error { get; private set; }

        public string UserMessage { get; private set; }

        public string AdminMessage { get; private set; }

        public Dictionary<string, string> Parameters { get; private set; }

        /// <summary>
        /// This constructor and the next one leave UserMessage, AdminMessage, Parameters and
        /// ErrorContextOverride null.
        /// </summary>
        public EvritroServerException(EvritroError error)
        {
            Error = error ?? SystemErrors.Unknown;
        }

        public EvritroServerException(string developerMessage, EvritroError error)
            : base(developerMessage)
        {
            Error = error ?? SystemErrors.Unknown;
        }

        public EvritroServerException(string developerMessage,
            Exception innerException,
            EvritroError error, string userMessage)
            : this(developerMessage, innerException, null, error, userMessage, null)
        {
        }
        public EvritroServerException(string developerMessage,
            Exception innerException,
            EvritroErrorContext errorContextOverride,
            EvritroError error, string userMessage)
            : this(developerMessage, innerException, errorContextOverride, error, userMessage, null)
        {
        }

        public EvritroServerException(string developerMessage,
            Exception innerException,
            EvritroErrorContext errorContextOverride,
            EvritroError error, string userMessage, 
            Dictionary<string, string> parameters)
            : this(developerMessage, innerException, errorContextOverride, error, userMessage, null, parameters)
        {
        }

        public EvritroServerException(string developerMessage,
            Exception innerException,
            EvritroErrorContext errorContextOverride,
            EvritroError error, string userMessage, string adminMessage,
            Dictionary<string, string> parameters)
            : base(developerMessage, innerException)
        {
            ErrorContextOverride = errorContextOverride;
            Error = error ?? SystemErrors.Unknown;
            UserMessage = userMessage;
            AdminMessage = adminMessage;
            Parameters = parameters;
        }

        /// <summary>
        /// Rehydrating the state requires EvritroError and the context types to be serializable as
        /// well.
        /// </summary>
        protected EvritroServerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // The key strings must match those written in GetObjectData, or GetValue throws for a
            // missing entry.
            ErrorContextOverride = (EvritroErrorContext) info.GetValue("ErrorContextOverride", typeof (EvritroErrorContext));
            Error = (EvritroError) info.GetValue("Error", typeof (EvritroError));
            UserMessage = info.GetString("UserMessage");
            AdminMessage = info.GetString("AdminMessage");
            Parameters = (Dictionary<string, string>) info.GetValue("Parameters", typeof(Dictionary<string, string>));
        }

        /// <summary>
        /// Builds an http URI whose path is docs/errors/ followed by the error code; for example,
        /// code NotFound gives the path docs/errors/NotFound. Port 80 is the http default, so it
        /// does not appear in the resulting URI.
        /// </summary>
        public Uri GenerateErrorCodeReference()
        {
            var errorRefereneUriBuilder = new UriBuilder(
                Uri.UriSchemeHttp,
                "www.errorcodes.example",
                80, 
                string.Format(CultureInfo.InvariantCulture, "docs/errors/{0}", Error.ErrorCode)
                );

            return errorRefereneUriBuilder.Uri;
        }

        [System.Security.Permissions.SecurityPermission(
            System.Security.Permissions.SecurityAction.Demand,
            SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // Each extra field is written under the key that the deserialization constructor
            // reads, and base.GetObjectData then adds the standard exception state.
            info.AddValue("ErrorContextOverride", ErrorContextOverride, typeof(EvritroErrorContext));
            info.AddValue("Error", Error, typeof(EvritroError));
            info.AddValue("UserMessage", UserMessage);
            info.AddValue("AdminMessage", AdminMessage);
            info.AddValue("Parameters", Parameters, typeof(Dictionary<string, string>));

            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// Its name equals Errors.Context, so it compares equal to the contexts that Errors.Error
    /// builds.
    /// </summary>
    public class SystemErrorContext : EvritroErrorContext
    {
        public const string ContextName = "SystemErrors";

        public SystemErrorContext()
            : base(ContextName) { }

        /// <summary>
        /// One shared instance; because equality is by name, a fresh SystemErrorContext would
        /// compare equal anyway.
        /// </summary>
        public static readonly SystemErrorContext Instance = new SystemErrorContext();
    }
}
