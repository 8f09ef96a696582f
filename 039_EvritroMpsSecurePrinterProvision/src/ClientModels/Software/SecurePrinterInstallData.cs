/*
 * Install payload type that adds no members to InstallData.
 */
namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software
{
  public class SecurePrinterInstallData : InstallData
  {
  }
}
