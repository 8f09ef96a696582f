using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Resources;

namespace Evritro.Core.Exceptions
{
    /// <summary>
    /// The <see cref="T:Evritro.Core.Exceptions.UserMessageFactory" /> is responsible for ensuring
    /// that user messages for errors are getting retrieved from the correct localized
    /// resource files. The resource manager instance for a particular context type is
    /// resolved once at runtime and cached after initial load.
    /// </summary>
    public static class UserMessageFactory
    {
        /// <summary>Describes the resource file to use for fetching user-facing error messages.</summary>
        public const string ResourceFileName = "ErrorStrings";
        /// <summary>
        /// This cache is keyed by the resource base name, which is the context type's namespace
        /// plus ".ErrorStrings". Each base name therefore gets one ResourceManager for the life of
        /// the process. ConcurrentDictionary lets concurrent requests share it without locking.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ResourceManager> ResourceManagers = new ConcurrentDictionary<string, ResourceManager>();

        /// <summary>Creates the user message for <see cref="F:Evritro.Core.Exceptions.SystemErrors.HttpHeaderInvalid" /></summary>
        [Obsolete("Consider throw Evritro.Core.Exceptions.Errors.HttpHeaderInvalid().Exception() instead.")]
        public static string HttpHeaderInvalid()
        {
            // Passing null keeps the error's own context. The empty params array means the
            // resource string should contain no placeholders.
            return SystemErrors.HttpHeaderInvalid.GetFormattedUserMessage(null);
        }

        /// <summary>Creates the user message for <see cref="F:Evritro.Core.Exceptions.SystemErrors.HttpHeaderMissing" /></summary>
        [Obsolete("Consdier throw Evritro.Core.Exceptions.Errors.HttpHeaderMissing().Exception() instead.")]
        public static string HttpHeaderMissing()
        {
            // As above, the message is looked up in the error's own context and formatted with no
            // arguments.
            return SystemErrors.HttpHeaderMissing.GetFormattedUserMessage(null);
        }

        /// <summary>Creates the user message for <see cref="F:Evritro.Core.Exceptions.SystemErrors.InvalidInput" /></summary>
        [Obsolete("Consdier throw Evritro.Core.Exceptions.Errors.InvalidInput(inputs).Exception() instead.")]
        public static string InvalidInput(string extraInformation)
        {
            // The text is wrapped as the single format argument {0}. If the resource string uses a
            // higher placeholder index, string.Format throws FormatException.
            return SystemErrors.InvalidInput.GetFormattedUserMessage(null, new object[]
            {
                extraInformation
            });
        }

        /// <summary>Returns the localized user message without context formatting applied</summary>
        /// <param name="error">The <see cref="T:Evritro.Core.Exceptions.EvritroError" /> instance to retrieve the user message for</param>
        /// <param name="errorContextOverride">Replace the error context used with the specified value when retrieving the user message</param>
        [Obsolete("Error message generation should be migrated to a strongly typed version")]
        public static string GetUserMessage(this EvritroError error, EvritroErrorContext errorContextOverride = null)
        {
            // An override takes precedence over the error's own context. The runtime type of
            // whichever context is chosen decides both the namespace and the assembly that the
            // resources are read from.
            EvritroErrorContext evritroErrorContext = errorContextOverride ?? error.ErrorContext;
            Type type = evritroErrorContext.GetType();
            // A RemoteProcessErrorContext has no local resource file to read, so it is rejected
            // before any lookup happens. The two messages below say whether the override or the
            // error itself supplied it.
            if (type == typeof(RemoteProcessErrorContext))
            {
                if (errorContextOverride != null)
                {
                    throw new ArgumentException("The errorContextOverride parameter cannot specify an instance of the RemoteProcessErrorContext type.");
                }
                throw new ArgumentException("The MpsError cannot use an error context that is an instance of the RemoteProcessErrorContext type.");
            }
            else
            {
                // For example, a context type in namespace Evritro.Core.Exceptions gives the base
                // name "Evritro.Core.Exceptions.ErrorStrings".
                string name = type.Namespace + "." + ResourceFileName;
                // The factory runs only on the first request for a base name. GetString uses the
                // current UI culture and returns null when the code has no entry in the resources.
                return UserMessageFactory.ResourceManagers.GetOrAdd(name, (string key) => (new ResourceManager(key, type.Assembly))).GetString(error.ErrorCode);
            }
        }

        /// <summary>
        /// Returns the localized user message with the format applied
        /// using <see cref="M:System.String.Format(System.Globalization.CultureInfo,System.String,System.Object[])" /> and <see cref="P:System.Globalization.CultureInfo.CurrentCulture" />
        /// </summary>
        /// <param name="error">The <see cref="T:Evritro.Core.Exceptions.EvritroError" /> instance to retrieve the user message for</param>
        /// <param name="errorContextOverride">Replace the error context used with the specified value when retrieving the user message</param>
        /// <param name="messageArgs">The objects to format the message with</param>
        [Obsolete("Error message generation should be migrated to a strongly typed version")]
        public static string GetFormattedUserMessage(this EvritroError error, EvritroErrorContext errorContextOverride = null, params object[] messageArgs)
        {
            // A missing resource entry becomes an empty string, so the caller gets "" rather than
            // an exception from string.Format on a null format.
            return string.Format(CultureInfo.CurrentCulture, error.GetUserMessage(errorContextOverride) ?? "", messageArgs);
        }
    }
}
