/*
 * Hands out the single SecurePrintDashboard given at construction; every Get call returns that
 * same object, typed as its ISecurePrintDashboard interface.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.SecurePrintDashboard;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    internal class SecurePrintDashboardProvider : ISecurePrintDashboardProvider
    {
        private readonly global::Evritro.SecurePrintDashboard.ISecurePrintDashboard _securePrintDashboard;

        public SecurePrintDashboardProvider(SecurePrintDashboard securePrintDashboard)
        {
            _securePrintDashboard = securePrintDashboard;
        }

        public ISecurePrintDashboard Get()
        {
            return _securePrintDashboard;
        }
    }
}
