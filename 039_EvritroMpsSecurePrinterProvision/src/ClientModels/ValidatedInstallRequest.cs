/*
 * Install-validation request whose Data is an InstallData.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class ValidatedInstallRequest : Request<InstallData>
  {
  }
}
