/*
 * Declares one asynchronous health check operation that returns no result value.
 */
using System.Threading.Tasks;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public interface IHealthCheck
    {
        Task HealthCheck();
    }        
}
