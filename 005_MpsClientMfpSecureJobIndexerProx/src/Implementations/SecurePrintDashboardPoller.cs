/*
 * A background child service that polls the cloud health service at a fixed interval for the
 * secure print failover setting. It copies any change into the shared secure pull print
 * environment. Each cycle compares the environment's SecurePrintFailoverForced value with the
 * value the cloud service reports. When they differ, it stores the new value first and then calls
 * NotifySettingsChangedAll, so the flag is already updated when listeners are notified. The first
 * check runs as soon as Start is called, because the delay comes after each check.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class SecurePrintDashboardPoller : IChildService
    {
        private readonly ILogProvider _logger;

        private readonly ICloudHealthService _cloudHealthService;

        private readonly ISecurePullPrintEnvironment _securePullPrintEnvironment;

        private readonly ISppSettingsService _sppSettingsService;

        /// <summary>
        /// The default of 60000 ms gives 60 seconds, which is the number the start message prints
        /// from TotalSeconds.
        /// </summary>
        private readonly TimeSpan _pollingDelay;

        public SecurePrintDashboardPoller(
            ILogProvider logger,
            ICloudHealthService cloudHealthService,
            ISecurePullPrintEnvironment securePullPrintEnvironment,
            ISppSettingsService sppSettingsService,
            int pollingDelayMS = 60000)
        {
            _logger = logger;
            _cloudHealthService = cloudHealthService;
            _securePullPrintEnvironment = securePullPrintEnvironment;
            _sppSettingsService = sppSettingsService;
            _pollingDelay = TimeSpan.FromMilliseconds(pollingDelayMS);
        }

        /// <summary>
        /// async void: Start returns at the first await and loops forever. Stop and Dispose do
        /// nothing, so the loop is never ended. Any exception thrown by a check is logged and
        /// polling continues.
        /// </summary>
        public async void Start()
        {
            _logger.Runtime.Log(Vendor.UNSPECIFIED, $"Will check environment setting UseSecurePrintFailover every {_pollingDelay.TotalSeconds} seconds.");

            while (true)
            {
                try
                {
                // Awaiting Task.Run brings any exception from the check back to this loop, where
                // the catch below logs it instead of letting it end polling.
                await Task.Run(async () =>
                {
                    var environmentSecurePrintFailover = _securePullPrintEnvironment.SecurePrintFailoverForced;

                    _logger.Runtime.LogVerbose(Vendor.UNSPECIFIED, $"Checking environment setting UseSecurePrintFailover (current value is {environmentSecurePrintFailover})...");

                    // Holds the setting value reported by the cloud health service, not a change
                    // flag; it is compared with the stored value next.
                    var hasSecurePrintFailoverChanged = await _cloudHealthService.UseSecurePrintFailoverForEnvironment();

                    if (environmentSecurePrintFailover != hasSecurePrintFailoverChanged)
                    {
                        _logger.Runtime.Log(Vendor.UNSPECIFIED, $"Found environment setting UseSecurePrintFailover change from {environmentSecurePrintFailover} to {hasSecurePrintFailoverChanged}. Notifying all listeners...");

                        // The new value is stored before notifying so that anything reacting to
                        // the notification reads the updated flag.
                        _securePullPrintEnvironment.SetSecurePrintFailoverForced(hasSecurePrintFailoverChanged);

                        _sppSettingsService.NotifySettingsChangedAll();
                    }
                });
                }
                catch (Exception ex)
                {
                    _logger.Runtime.Log(Vendor.UNSPECIFIED, $"Checking environment setting UseSecurePrintFailover failed: {ex}");
                }

                // The delay runs after both successful and failed checks, so an unreachable
                // service is retried once per interval rather than in a tight loop.
                await Task.Delay(_pollingDelay);
            }
        }

        public void Stop()
        {
            // Intentionally left empty
        }

        #region IDisposable

        public void Dispose()
        {
            // Intentionally left empty
        }

        #endregion IDisposable
    }
}
