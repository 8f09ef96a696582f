/*
 * Forwards the secure print failover forced setting to connected devices. The constructor
 * registers the instance with the settings service as a subscriber. Notify looks up one customer's
 * current value asynchronously and pushes it to that customer's group. NotifyAll pushes the
 * environment-wide value to the "all" group.
 */
using System;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.SignalRHost.Implementation
{
    public class SecurePrintFailoverForcedCommunicationHelper : ISecurePrintFailoverForcedCommunicationHelper, ISettingsChangeSubscriber
    {
        private readonly ISecurePrintFailoverForcedTransmitter _securePrintFailoverForcedTransmitter;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;
        private readonly ILogProvider _logger;

        public SecurePrintFailoverForcedCommunicationHelper(ISppSettingsService sppSettingsService, ISecurePullPrintEnvironment securePullPrintEnvironment, ISecurePrintFailoverForcedTransmitter securePrintFailoverForcedTransmitter, ILogProvider logger)
        {
            _sppSettingsService = sppSettingsService;
            _securePrintFailoverForcedTransmitter = securePrintFailoverForcedTransmitter;
            _securePullPrintEnvironment = securePullPrintEnvironment;
            _logger = logger;

            // Because registration happens here, the subscription exists as soon as the container
            // first builds this object.
            _sppSettingsService.RegisterSubscriber(this);
        }

        /// <summary>
        /// This is async void, so callers get no task and cannot observe failures. Any exception
        /// from the lookup or the push is caught and only logged.
        /// </summary>
        public async void Notify(Guid customerId)
        {
            var ex_orig = "[SecurePrintFailoverForcedCommunicationHelper.Notify]";
            try
            {
                // The setting is awaited first, and the result is then sent to the group named by
                // customerId.
                _securePrintFailoverForcedTransmitter.TransmitSecurePrintFailoverForced(customerId, await _sppSettingsService.GetSecurePrintFailoverForcedAsync(customerId));
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Evritro, ex, ex_orig + " Error retrieving secure print failover forced setting");
            }
            
        }

        public async void NotifyAll()
        {
            var ex_orig = "[SecurePrintFailoverForcedCommunicationHelper.NotifyAll]";
            try
            {
                // The value comes from the environment rather than the settings service, and it is
                // broadcast to every connection.
                _securePrintFailoverForcedTransmitter.TransmitSecurePrintFailoverForcedAll(_securePullPrintEnvironment.SecurePrintFailoverForced);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Evritro, ex, ex_orig + " Error retrieving secure print failover forced setting");
            }
        }
    }
}
