namespace Evritro.Mps.Secure.Printer.Provisioning.ServiceModels
{
    /// <summary>
    /// Request to update a SecurePrinter provisioning operation that has expired.
    /// </summary>
    public class ProvisionExpiredRequest : ProvisionResultRequest
    {
    }
}
