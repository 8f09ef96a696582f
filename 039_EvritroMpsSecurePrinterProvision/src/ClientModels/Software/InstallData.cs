/*
 * Install payload pairing a device with its settings. Newtonsoft collects any JSON properties that
 * match no member into ExtensionData.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  public class InstallData : ICloneable
  {
    [JsonExtensionData]
    public Dictionary<string, object> ExtensionData { get; set; } = new Dictionary<string, object>();

    public InstallData()
    {
    }

    /// <summary>
    /// Device and Settings are copied through CloneIfNotNull. ExtensionData gets a new dictionary
    /// but keeps the same value objects, so nested values stay shared with the source.
    /// </summary>
    public InstallData(InstallData installData)
    {
      this.Device = installData.Device.CloneIfNotNull();
      this.Settings = installData.Settings.CloneIfNotNull();
      this.ExtensionData = new Dictionary<string, object>(installData.ExtensionData);
    }

    public SecurePrinter Device { get; set; }

    public Settings Settings { get; set; }

    public object Clone()
    {
      return new InstallData(this);
    }
  }
}
