using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  /// <summary>
  /// Printer identity and address; unmapped JSON fields are kept in ExtensionData.
  /// </summary>
  public class SecurePrinter : ICloneable
  {
    [JsonExtensionData]
    public Dictionary<string, object> ExtensionData { get; set; } = new Dictionary<string, object>();

    public SecurePrinter()
    {
    }

    /// <summary>
    /// The token is cloned and ExtensionData is copied into a new dictionary, whose values stay
    /// shared with the source.
    /// </summary>
    public SecurePrinter(SecurePrinter securePrinter)
    {
      this.Id = securePrinter.Id;
      this.Make = securePrinter.Make;
      this.Model = securePrinter.Model;
      this.NetworkAddress = securePrinter.NetworkAddress;
      this.IPv4Address = securePrinter.IPv4Address;
      // A null token stays null rather than throwing.
      this.AccessToken = securePrinter.AccessToken.CloneIfNotNull();
      // Throws if the source ExtensionData is null.
      this.ExtensionData = new Dictionary<string, object>(securePrinter.ExtensionData);
    }

    /// <summary>
    /// Device Scout Id of the printer
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Device Vendor manufacturing this thre printer
    /// </summary>
    public string Make { get; set; }

    /// <summary>
    /// Specific Printer Model
    /// </summary>
    public string Model { get; set; }

    /// <summary>
    /// Network Address of the printer or host if available (i.e. IP Address or DNS Name)
    /// </summary>
    public string NetworkAddress { get; set; }
    
    /// <summary>
    /// Obsolete - Use `NetworkAddress` instead
    /// </summary>
    public string IPv4Address { get; set; }

    /// <summary>
    /// JWT Access Token assigned to the Secure printer
    /// </summary>
    public SecureAssetToken AccessToken { get; set; }

    public object Clone()
    {
      return new SecurePrinter(this);
    }
  }
}
