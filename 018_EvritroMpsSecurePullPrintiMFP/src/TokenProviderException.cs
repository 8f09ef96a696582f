/*
 * Exception raised when an access token cannot be obtained; it can carry the HTTP status of a
 * failed token request, and IsHttpError tells whether one was set.
 */
using System;
using System.Net;
using System.Runtime.Serialization;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    [Serializable]
    public class TokenProviderException : Exception
    {
        #region Constructor

        public TokenProviderException()
        {
        }

        protected TokenProviderException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public TokenProviderException(string message) : base(message)
        {
        }

        public TokenProviderException(string message, HttpStatusCode httpErrorStatusCode) : base(message)
        {
            HttpErrorStatusCode = httpErrorStatusCode;
        }

        public TokenProviderException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// True only for instances made with the status-code constructor, or whose status was set
        /// from inside this assembly; the other constructors leave it null.
        /// </summary>
        public bool IsHttpError => HttpErrorStatusCode != null;

        public HttpStatusCode? HttpErrorStatusCode { get; internal set; }

        #endregion
    }
}
