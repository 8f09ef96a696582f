/*
 * Ping payload that reuses every SecurePrinter device field and adds none of its own.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;

namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class PingData : SecurePrinter
  {
  }
}
