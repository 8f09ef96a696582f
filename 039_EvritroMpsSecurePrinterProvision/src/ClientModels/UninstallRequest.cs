/*
 * Uninstall request; its Data is typed as InstallData, not UninstallData.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class UninstallRequest : Request<InstallData>
  {
  }
}
