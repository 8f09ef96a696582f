/*
 * Declares the provisioning contract: ping on its own, and a software variant that adds install,
 * uninstall and install validation, each pairing a request with its response.
 */
namespace Evritro.Mps.Secure.Printer.Provisioning.ClientModels
{
  public interface ISecurePrinterProvisioning
  {
    PingResponse Ping(PingRequest request);
  }

  public interface ISecurePrinterSoftwareProvisioning : ISecurePrinterProvisioning
  {
    InstallResponse Install(InstallRequest request);
    UninstallResponse Uninstall(UninstallRequest request);
    ValidatedInstallResponse ValidateInstall(ValidatedInstallRequest request);
  }
}
