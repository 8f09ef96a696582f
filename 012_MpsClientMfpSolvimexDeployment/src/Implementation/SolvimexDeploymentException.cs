/*
 * Exception raised by deployment services, created through an injected message-to-exception
 * factory.
 */
using System;

namespace Mps.Client.Mfp.Solvimex.Deployment.Implementation
{
    public class SolvimexDeploymentException : Exception
    {
        public SolvimexDeploymentException(string message)
            : base(message)
        { }
    }
}
