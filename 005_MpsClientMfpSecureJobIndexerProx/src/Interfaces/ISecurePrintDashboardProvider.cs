/*
 * Declares a single accessor that returns an ISecurePrintDashboard instance.
 */
using Evritro.SecurePrintDashboard;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface ISecurePrintDashboardProvider
    {
        ISecurePrintDashboard Get();
    }
}
