/*
 * Message-only exception thrown when the device root page cannot be fetched.
 */
using System;

namespace Mps.Client.Mfp.Canon.Deployment.Exceptions
{
  public class DeviceNotFoundException : Exception
  {
    public DeviceNotFoundException(string message) : base(message)
    {
    }
  }
}
