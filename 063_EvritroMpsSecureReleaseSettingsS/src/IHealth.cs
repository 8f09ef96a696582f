using System.Threading.Tasks;
using Microsoft.Extensions.Diagnostics.HealthChecks;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// The interface for Health MicroService.
    /// </summary>
    public interface IHealth
    {
        /// <summary>
        /// Gets the health liveness.
        /// </summary>
        /// <returns>The health liveness asynchronous.</returns>
        Task<HealthStatus> GetHealthLiveAsync();
        /// <summary>
        /// Gets the health readiness.
        /// </summary>
        /// <returns>The health readiness asynchronous.</returns>
        Task<HealthStatus> GetHealthReadyAsync();
    }
}
