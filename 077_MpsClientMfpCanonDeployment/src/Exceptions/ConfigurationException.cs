/*
 * Message-only exception thrown when saving the device configuration fails.
 */
using System;

namespace Mps.Client.Mfp.Canon.Deployment.Exceptions
{
  public class ConfigurationException : Exception
  {
    public ConfigurationException(string message) : base(message)
    {
    }
  }
}
