/*
 * Message-only exception thrown when installing either app fails; triggers reboot.
 */
using System;

namespace Mps.Client.Mfp.Canon.Deployment.Exceptions
{
  public class AppNotInstalledException : Exception
  {
    public AppNotInstalledException(string message) : base(message)
    {
    }
  }
}
