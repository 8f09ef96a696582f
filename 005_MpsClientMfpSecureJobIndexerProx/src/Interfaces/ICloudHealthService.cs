/*
 * Declares async checks for service health and for whether secure-print failover applies to a
 * customer or to the environment.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface ICloudHealthService
    {
        Task<bool> UseSecurePrintFailoverForCustomer(Guid customerId);

        Task<bool> UseSecurePrintFailoverForEnvironment();

        Task<bool> IsHealthy();
    }
}
