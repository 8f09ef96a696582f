/*
 * Adapts the OXPd utilities' ILogger onto the deployment log provider with Vendor.Hp as the tag.
 * ServiceRegistrantHandler assigns it to DeviceManager.Logger when EnableOxpdUtilsLogging is set.
 * Debug and Warn share the plain Log call; Error uses LogError.
 */
using ElteLix.Mfp.Utils.Oxpd.Interface;
using ILogger = ElteLix.Mfp.Utils.Oxpd.Interface.ILogger;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    public class OxpdUtilsDeploymentLogger : ILogger
    {
        private readonly ILogProvider _logger;

        public OxpdUtilsDeploymentLogger(ILogProvider logger)
        {
            _logger = logger;
        }

        public void Debug(string msg)
        {
            _logger.Deployment.Log(Vendor.Hp, msg);
        }

        public void Warn(string msg)
        {
            _logger.Deployment.Log(Vendor.Hp, msg);
        }

        public void Error(string msg)
        {
            _logger.Deployment.LogError(Vendor.Hp, msg);
        }
    }
}
