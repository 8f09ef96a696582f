/*
 * Adapts the image utilities' ILogger onto the shared deployment log provider, tagging every entry
 * with Vendor.Hp. Debug and Warn both go through the plain Log call, so their output carries no
 * level distinction; only Error goes through LogError.
 */
using Evritro.Image.Utils.Interface;
using ILogger = Evritro.Image.Utils.Interface.ILogger;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Implementation
{
    public class EvritroImageUtilsDeploymentLogger : ILogger
    {
        private readonly ILogProvider _logger;

        public EvritroImageUtilsDeploymentLogger(ILogProvider logger)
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
