using System.Threading.Tasks;
using Microsoft.Extensions.Diagnostics.HealthChecks;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// The Health Interface
    /// </summary>
    public interface IHealth
    {
        /// <summary>
        /// Checks the Service Liveness.
        /// </summary>
        /// <returns>The <see cref="Task{HealthStatus}"/>.</returns>
        Task<HealthStatus> GetHealthLiveAsync();

        /// <summary>
        /// Checks the Service Readiness.
        /// </summary>
        /// <returns>The <see cref="Task{HealthStatus}"/>.</returns>
        Task<HealthStatus> GetHealthReadyAsync();
    }
}
