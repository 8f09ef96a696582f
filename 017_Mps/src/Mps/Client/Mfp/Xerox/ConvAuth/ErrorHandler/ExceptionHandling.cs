/*
 * Defines three exception types for admin-credential and login-attempt failures. Each subclasses
 * Exception with a parameterless constructor and one that passes a message to the base. None
 * carries extra data, so callers can tell the failures apart only by type.
 */
using System;

namespace Mps.Client.Mfp.Xerox.ConvAuth.ErrorHandler
{
    /// <summary>
    /// Invalid Admin credential exception
    /// </summary>
    public class InvalidAdminCredentialException : Exception
    {
        public InvalidAdminCredentialException()
        {

        }
        public InvalidAdminCredentialException(string message)
            : base(message)
        {

        }
    }

    /// <summary>
    /// Null admin credential exception
    /// </summary>
    public class AdminCredentialsNullException : Exception
    {
        public AdminCredentialsNullException()
        {

        }
        public AdminCredentialsNullException(string message)
            : base(message)
        {

        }
    }

    public class ExcessiveLoginAttemptsException : Exception
    {
        public ExcessiveLoginAttemptsException()
        {

        }
        public ExcessiveLoginAttemptsException(string message)
            : base(message)
        {

        }
    }

}
