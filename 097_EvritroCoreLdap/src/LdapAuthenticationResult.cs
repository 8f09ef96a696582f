/*
 * Carries the outcome of an LDAP authentication or lookup, either success with a
 * PropertyDictionary of string values or an error with a category, a short code and a description.
 * The exception constructor classifies COM errors by matching their message text. Any other
 * exception type yields IsError true with no code or description, and ErrorType left at None.
 */
namespace Evritro.Core.Ldap
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class PropertyDictionary : Dictionary<string, string>
    {
        public PropertyDictionary()
        {
        }
    }

    public class LdapAuthenticationResult
    {
        public bool IsError { get; internal set; }

        public string Error { get; internal set; }

        public string ErrorDescription { get; internal set; }

        public PropertyDictionary Properties { get; } = new PropertyDictionary();

        /// <summary>
        /// Set only by the exception constructor; it stays null for results built any other way.
        /// </summary>
        public Exception Exception { get; }

        public LdapAuthenticationErrorType ErrorType { get; internal set; }

        public LdapAuthenticationResult()
        {
        }

        public LdapAuthenticationResult(PropertyDictionary properties)
        {
            Properties = properties;
        }

        public LdapAuthenticationResult(Exception ex)
        {
            IsError = true;
            Exception = ex;

            if (ex is COMException comEx)
            {
                ErrorDescription = comEx.Message;

                // Matching is on lowercased message text, so a localized or reworded server
                // message falls through to errorUnknown.
                if (ErrorDescription.ToLower().Contains("server is not operational"))
                {
                    ErrorType = LdapAuthenticationErrorType.Connection;
                    Error = "errorNetwork";
                }
                else if (ErrorDescription.ToLower().Contains("user name or password is incorrect"))
                {
                    ErrorType = LdapAuthenticationErrorType.Authentication;
                    Error = "errorAuthentication";
                }
                else
                {
                    ErrorType = LdapAuthenticationErrorType.Other;
                    Error = "errorUnknown";
                }
            }
        }
    }
}
