namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software.SettingTypes
{
  /// <summary>
  /// Settings for device types that need nothing beyond the common settings.
  /// </summary>
  public interface IGenericSettings : ISettings
  {
  }
}
