/*
 * Message-only exception; Login handles it by rebooting the device and retrying.
 */
using System;

namespace Mps.Client.Mfp.Canon.Deployment.Exceptions
{
  public class SessionAlreadyExistsException : Exception
  {
    public SessionAlreadyExistsException(string message) : base(message)
    {
    }
  }
}
