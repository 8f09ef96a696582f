/*
 * Exception type named for site service startup, with empty, message, and
 * message-plus-inner-exception constructors that forward to Exception.
 */
using System;

namespace Mps.Client.Mfp.Service.Commons.Exceptions
{
    public class SiteServiceStartupException : Exception
    {
        public SiteServiceStartupException()
        {
        }

        public SiteServiceStartupException(string message)
            : base(message)
        {

        }

        public SiteServiceStartupException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
