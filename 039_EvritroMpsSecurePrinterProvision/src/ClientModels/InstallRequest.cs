/*
 * Install request whose Data payload is an InstallData.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class InstallRequest : Request<InstallData>
  {
  }
}
