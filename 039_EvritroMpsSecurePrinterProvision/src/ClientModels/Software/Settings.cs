using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software.SettingTypes;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  /// <summary>
  /// Implements both setting interfaces, so one object serves any device type.
  /// </summary>
  public class Settings : ICloneable, ISettings, IHpSettings, IGenericSettings
  {
    [JsonExtensionData]
    public Dictionary<string, object> ExtensionData { get; set; } = new Dictionary<string, object>();

    public Settings()
    {
    }

    /// <summary>
    /// Each nested member is cloned only when present, so null members stay null.
    /// </summary>
    public Settings(Settings settings)
    {
      // The array clone is shallow, which is enough for immutable strings.
      this.AuthenticationWorkflows = settings.AuthenticationWorkflows.CloneIfNotNull();
      this.AdministratorCredentials = settings.AdministratorCredentials.CloneIfNotNull();
      this.Services = settings.Services.CloneIfNotNull();
      this.CardReaderSupported = settings.CardReaderSupported.CloneIfNotNull();
      this.HomeScreenButton = settings.HomeScreenButton.CloneIfNotNull();
      // Throws if the source ExtensionData is null.
      this.ExtensionData = new Dictionary<string, object>(settings.ExtensionData);
    }

    /// <summary>
    /// List of IDs identifying the allowed authentication workflows
    /// </summary>
    public string[] AuthenticationWorkflows { get; set; }

    /// <summary>
    /// Administrative credentials to be used to obtain a valid, administrative session on device
    /// </summary>
    public AdministratorCredentials AdministratorCredentials { get; set; }

    /// <summary>
    /// Urls of secure printer dependent software platform services
    /// </summary>
    public ServiceUris Services { get; set; }

    /// <summary>
    /// Values used to identify the device's card reader
    /// </summary>
    public CardReader CardReaderSupported { get; set; }

    /// <summary>
    /// The preferred or supported vendor button name
    /// </summary>
    public Button HomeScreenButton { get; set; }

    public object Clone()
    {
      return new Settings(this);
    }
  }
}
