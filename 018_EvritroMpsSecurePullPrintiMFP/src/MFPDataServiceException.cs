/*
 * Exception type for data-service failures, built on EvritroException either with an Error value
 * or with only a message, each optionally wrapping an inner exception. Every argument of both
 * public constructors can be left out.
 */
using System;
using System.Runtime.Serialization;
using Evritro.Exceptions;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    [Serializable]
    public class MFPDataServiceException : EvritroException
    {
        public MFPDataServiceException(Error error, string message = null, Exception innerException = null) : base(error, message, innerException)
        {
        }

        public MFPDataServiceException(string message = null, Exception innerException = null) : base(message, innerException)
        {
        }

        protected MFPDataServiceException(SerializationInfo info, StreamingContext context) : base((string) null, null)
        {
        }
    }
}
