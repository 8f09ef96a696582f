/*
 * Serializable exception that ApplicationsPage throws when an install or uninstall step fails;
 * every constructor passes straight through to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Mps.Client.Mfp.Lexmark.Deployment.Exceptions
{
    [Serializable()]
    public class EWSDepoyFailedException : Exception
    {
        public EWSDepoyFailedException() : base() { }
        public EWSDepoyFailedException(string message) : base(message) { }
        public EWSDepoyFailedException(string message, Exception innerException) : base(message, innerException) { }
        protected EWSDepoyFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
