/*
 * Settings contracts: ISettings holds workflows, admin credentials and extension data, and
 * IHpSettings adds service URLs, card reader and home screen button. The Settings class implements
 * both.
 */
using System.Collections.Generic;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  public interface ISettings
  {
    string[] AuthenticationWorkflows { get; set; }
    AdministratorCredentials AdministratorCredentials { get; set; }
    Dictionary<string, object> ExtensionData { get; set; }
  }
}

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software.SettingTypes
{
  public interface IHpSettings : ISettings
  {
    ServiceUris Services { get; set; }
    CardReader CardReaderSupported { get; set; }
    Button HomeScreenButton { get; set; }
  }
}
