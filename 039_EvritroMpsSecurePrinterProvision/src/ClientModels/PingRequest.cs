/*
 * Ping request whose Data is a PingData describing the device.
 */
namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public class PingRequest : Request<PingData>
  {
  }
}
