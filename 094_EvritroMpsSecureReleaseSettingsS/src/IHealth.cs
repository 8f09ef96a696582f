/*
 * Declares two asynchronous health probes, liveness and readiness, each resolving to a
 * HealthStatus value.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Diagnostics.HealthChecks;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public interface IHealth
    {


        Task<HealthStatus> GetHealthLiveAsync();
        Task<HealthStatus> GetHealthReadyAsync();
    }
}
