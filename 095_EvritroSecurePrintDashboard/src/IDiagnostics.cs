using System.Threading.Tasks;

namespace Evritro.SecurePrintDashboard
{
    /// <summary>
    /// Implementations return diagnostic text asynchronously; callers must await the returned task.
    /// </summary>
    public interface IDiagnostics
    {
        /// <summary>
        /// Gets the diagnostics data.
        /// </summary>
        Task<string> GetDiagnosticsData();
    }
}
