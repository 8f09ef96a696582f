/*
 * Adapts the ILoggingAdapter calls onto the runtime log of an ILogProvider, tagging every entry
 * with the Mps vendor. Information and warning messages both go through the same plain Log call,
 * so the two reach the runtime log without a distinguishing level.
 */
using Evritro.IdentityModel.Logging;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class SppLoggingAdapter : ILoggingAdapter
    {
        readonly ILogProvider _logger;

        public SppLoggingAdapter(ILogProvider logger)
        {
            this._logger = logger;
        }
        public void LogError(Exception exception, string message)
        {
            _logger.Runtime.LogError(Vendor.Mps, message);
        }

        public void LogInformation(string message)
        {
            _logger.Runtime.Log(Vendor.Mps, message);
        }

        public void LogWarning(string message)
        {
            _logger.Runtime.Log(Vendor.Mps, message);
        }
    }
}
