/*
 * Status values start at 1, so Idle is 1 and Expired is 4, and a default of 0 matches no member.
 */
namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
  public enum ProvisioningOperationStatusEnum
  {
    Idle = 1,
    Processing,
    Completed,
    Expired
  }
}
