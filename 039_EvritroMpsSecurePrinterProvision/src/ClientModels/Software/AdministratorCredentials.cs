using System;
using System.Collections.Generic;
using System.Linq;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  /// <summary>
  /// Admin login details tried on the device, with Passwords as fallbacks.
  /// </summary>
  public class AdministratorCredentials : ICloneable
  {
    public AdministratorCredentials()
    {
    }

    /// <summary>
    /// Passwords is assigned by reference, so the copy and the source share one list.
    /// </summary>
    public AdministratorCredentials(AdministratorCredentials administratorCredentials)
    {
      this.Username = administratorCredentials.Username;
      this.Password = administratorCredentials.Password;
      this.Passwords = administratorCredentials.Passwords;
    }

    /// <summary>
    /// The first preferred username to validate on the device
    /// </summary>
    public string Username { get; set; }

    /// <summary>
    /// The first preferred password to validate on the device
    /// </summary>
    public string Password { get; set; }

    /// <summary>
    /// Last resort preferred passwords to use.  If no valid admin credentials are found, this is the
    /// the ultimate last resort to obtain a valid admin session.
    /// </summary>
    public IList<string> Passwords { get; set; }

    public object Clone()
    {
      return new AdministratorCredentials(this);
    }
  }

  public static class AdministratorCredentialsExtensions
  {
    /// <summary>
    /// True for null, or when no username, password or fallback password holds a value.
    /// </summary>
    public static bool IsNullOrEmpty(this AdministratorCredentials administratorCredentials)
    {
      if (administratorCredentials == null)
      {
        return true;
      }

      // Whitespace-only username and password count as empty, but a whitespace-only entry in
      // Passwords counts as filled because that check uses IsNullOrEmpty.
      return string.IsNullOrWhiteSpace(administratorCredentials.Username) &&
             string.IsNullOrWhiteSpace(administratorCredentials.Password) &&
             (administratorCredentials.Passwords == null || administratorCredentials.Passwords.All(string.IsNullOrEmpty));
    }
  }
}
