/*
 * Exception for a file over the size limit, with the three usual constructors passing message and
 * inner exception through to Exception.
 */
using System;

namespace Mps.Client.Mfp.Service.Commons.Exceptions
{
    public class MaximumFileSizeExceedException : Exception
    {
        public MaximumFileSizeExceedException()
        {
        }

        public MaximumFileSizeExceedException(string message)
            : base(message)
        {

        }

        public MaximumFileSizeExceedException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
