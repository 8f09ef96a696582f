/*
 * Declares an async lookup that turns a customer's numeric cost into display text.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public interface ISppCostPresentationService
    {
        Task<string> GetCostPresentationAsync(Guid customerId, double cost);
    }
}
