using Newtonsoft.Json;
using System.Collections.Generic;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  /// <summary>
  /// Response payload; extra JSON members round-trip through ExtensionData.
  /// </summary>
  public class ResponseData
  {
    /// <summary>
    /// Secure Printer information originally received in the Install/Ping request
    /// </summary>
    public SecurePrinter Device { get; set; }

    [JsonExtensionData]
    public Dictionary<string, object> ExtensionData { get; set; } = new Dictionary<string, object>();
  }
}
