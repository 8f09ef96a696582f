using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to update a SecurePrinter provisioning operation that has completed.
    /// </summary>
    public class ProvisionCompletedRequest : ProvisionResultRequest
    {
    }
}
