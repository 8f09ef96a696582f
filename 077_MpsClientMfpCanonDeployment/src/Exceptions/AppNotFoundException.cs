/*
 * Message-only exception, caught and logged around uninstall and switch steps.
 */
using System;

namespace Mps.Client.Mfp.Canon.Deployment.Exceptions
{
  public class AppNotFoundException : Exception
  {
    public AppNotFoundException(string message) : base(message)
    {
    }
  }
}
