/*
 * Shared names for the service, its authentication workflow ids, configuration keys and base URL.
 * The workflow ids are grouped into mobile, sentry and MFP sets, plus one combined set.
 */
using System;

namespace Evritro.Mps.Secure.Printer.Provisioning
{
  public static class Constants
  {
    public const string ServiceName = "SecurePrinterProvisioningService";

    public static class AuthenticationWorkflows
    {
      /// <summary>
      /// Obsolete, yet still in the mobile and combined lists, so "qr-code" remains an accepted
      /// workflow id.
      /// </summary>
      [Obsolete("Use 'Mobile' instead")]
      public const string QRCode = "qr-code";
      public const string Mobile = "mobile";
      public const string Card = "card";
      public const string UserPin = "user-pin";
      public const string UserPassword = "user-password";
      public const string Username = "username";
      public const string Sr25 = "sr25";
      public const string CAC = "cac";

      public static string[] AllowedMobileAuthenticationWorkflows = { QRCode, Mobile };
      public static string[] AllowedSentryAuthenticationWorkflows = { Sr25 };
      public static string[] AllowedMfpAuthenticationWorkflows = { Card, UserPin, UserPassword, Username, CAC };
      /// <summary>
      /// Holds exactly the union of the three groups above, eight ids in all. A new workflow added
      /// to a group must be added here too.
      /// </summary>
      public static string[] AllAllowedAuthenticationWorkflows = { Mobile, QRCode, Sr25, Card, UserPin, UserPassword, Username, CAC };
    }

    // Config
    public const string ConfigKey = "SecurePrinterProvisioningService";
    public const string BaseUrl = "http://secure-printer-provisioning-service/SecurePrinterProvisioningService";

    public const string DeviceScoutIdKeyName = "DeviceScoutId";
    public const string SecuredAssemblyKeyName = "SecuredAssembly";
    public const string SecuredVersionKeyName = "SecuredVersion";

    public const string DeploymentConnectorKeyName = "DeploymentConnector";

    public const string CloudSecuredKeyName = "CloudSecured";
  }
}
