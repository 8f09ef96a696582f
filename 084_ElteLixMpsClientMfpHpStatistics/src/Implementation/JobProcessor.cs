/*
 * Turns end-of-job notifications into copy, scan or fax transactions sent to the jobs service with
 * the user's access token. QueueJob enqueues a notification and then starts ProcessStatisticsData
 * without awaiting it, so later failures show up only in logs and metrics. ProcessStatisticsData
 * dequeues whatever notification is at the head of the shared queue, which need not be the one its
 * own call added. When the queue is empty it retries up to 25 times with one-second pauses.
 * GetAssetId derives the device Guid that each transaction carries.
 */
using System;
using OXPd.Domain.Statistics;
using OXPd.Helpers;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Rest;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using ElteLix.Mps.Client.Mfp.Hp.Commons;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public class JobProcessor : IJobProcessor
    {
        private readonly ILogProvider _logger;
        private readonly ISppJobsService _sppJobsService;
        private readonly ISppAuthenticationService _sppAuthenticationService;
        private readonly IMetrics _metrics;

        /// <summary>
        /// One queue serves all devices, because the container registers this class as a single
        /// instance.
        /// </summary>
        private ConcurrentQueue<EndOfJobNotification> _jobNotifications = new ConcurrentQueue<EndOfJobNotification>();

        public JobProcessor(
            ILogProvider logger,
            ISppJobsService sppJobsService,
            ISppAuthenticationService sppAuthenticationService,
            IMetrics metrics)
        {
            _logger = logger;
            _sppJobsService = sppJobsService;
            _sppAuthenticationService = sppAuthenticationService;
            _metrics = metrics;
        }

        /// <summary>
        /// Returns false only if logging or enqueueing throws. Exceptions raised during processing
        /// are caught inside ProcessStatisticsData and do not reach this method.
        /// </summary>
        public bool QueueJob(string deviceId, string jobId, uint ordinal, string serverContextId, JobStatisticsData jobStatisticsData)
        {
            try
            {
                _logger.Runtime.Log(Vendor.HP, "[JobProcessor.QueueJob]");
                _logger.Runtime.Log(Vendor.HP, "[JobProcessor.QueueJob] Queuing job for " + deviceId + " associated with terminal " + serverContextId);

                var eojn = new EndOfJobNotification
                {
                    DeviceId = deviceId,
                    JobId = jobId,
                    Ordinal = ordinal,
                    ServerContextId = serverContextId,
                    JobStatisticsData = jobStatisticsData
                };

                _jobNotifications.Enqueue(eojn);
                // The returned Task is not awaited. Everything up to the first await, including
                // any Thread.Sleep retries, the dequeue and the translation, runs on the caller's
                // thread. The rest continues asynchronously.
                ProcessStatisticsData(eojn.JobId);
                return true;
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.HP, e, "Exception caught in [JobProcessor.QueueJob]");
                return false;
            }
        }
        
        /// <summary>
        /// jobId appears only in log messages and does not decide which notification is dequeued.
        /// </summary>
        private async Task ProcessStatisticsData(object jobId)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                _logger.Runtime.Log(Vendor.HP, $"[JobProcessor.ProcessStatisticsData] Parsing data for jobId: {jobId}");

                var count = 0;
                var jobAvailable = false;
                // At most one notification is handled per call. After a successful dequeue,
                // jobAvailable is true and the loop ends. On an empty queue it makes 25 attempts,
                // about 25 seconds in total.
                do
                {
                    count++;
                    jobAvailable = _jobNotifications.TryDequeue(out EndOfJobNotification eojn);
                    if (!jobAvailable)
                    {
                        // Blocks the thread for one second. Since no await has run yet, this is
                        // the thread that called QueueJob.
                        Thread.Sleep(1000);
                        // Logged once, on the 25th failed attempt, right before the loop condition
                        // ends the loop.
                        if (count == 25)
                            _logger.Runtime.LogError(Vendor.HP, $"[JobProcessor.ProcessStatisticsData] invoked by jobId {jobId} but no jobs were found in the queue.");

                        continue;
                    }

                    // A notification without the authenticated user's key-value pairs is dropped.
                    // It has already been dequeued, so it is not retried, and no metric or timing
                    // is recorded.
                    if (eojn?.JobStatisticsData?.extendedUserInfo?.authenticatedUserInfo?.keyValuePairs == null)
                    {
                        _logger.Runtime.LogError(Vendor.HP, $"[JobProcessor.ProcessStatisticsData] invoked by jobId {jobId}. Ignoring because some or all of the end of job notification is null.");
                        return;
                    }
                    count = 25;

                    var helper = new StatisticsDataHelper(_logger, eojn);

                    var kvps = eojn.JobStatisticsData.extendedUserInfo.authenticatedUserInfo.keyValuePairs;
                    var accessToken = new AccessToken();
                    // If several pairs have this key, the last one wins. If there are none,
                    // AccessToken is never assigned and the transaction is still attempted.
                    foreach (var kvp in kvps.Where(kvp => kvp.key.Equals("beaconAccessToken.AccessToken")))
                    {
                        accessToken.AccessToken = kvp.valueString;
                        if (string.IsNullOrEmpty(accessToken.AccessToken))
                        {
                            _logger.Runtime.LogError(Vendor.HP, "[JobProcessor.ProcessStatisticsData] AccessToken associated with device " + eojn.ServerContextId + " is not set. Transaction failure expected.");
                        }
                    }

                    // A null jobInfo throws here, and the catch below records the failure. An
                    // applicationName that matches no Constants value falls to the default branch.
                    var jobType = eojn.JobStatisticsData.jobInfo.applicationName;
                    // May be Guid.Empty. Transactions are still sent with that value.
                    var assetId = GetAssetId(eojn);

                    switch (jobType)
                    {
                        case Constants.CopyApp:
                        case Constants.OpenFromUsb:
                        case Constants.OpenFromDeviceMemory:
                            var job = helper.TranslateToBeaconCopyJob();
                            var copyTransaction = new CopyTransaction
                            {
                                AssetId = assetId, 
                                Counts = job.CopyJobCounts,
                                Duplex = job.Duplex,
                                PaperSize = job.PaperSize
                            };

                            // If the service call throws, the catch records a zero-success counter
                            // and no timing histogram is written.
                            await _sppJobsService.TransactCopyJobAsync(accessToken, copyTransaction);
                            // The third argument is 1 for a sent transaction and 0 for an unknown
                            // job type or an exception.
                            _metrics.Counter("MpsClientMfpHost", "JobTransactionSuccess", 1, 1, new string[] {"HP"});
                            break;
                        case Constants.EmailApp:
                        case Constants.FolderApp:
                        case Constants.SaveToDeviceMemory:
                        case Constants.SaveToUsbApp:
                            var scanjob = helper.TranslateToEvritroScanJob();
                            var scanTransaction = new ScanTransaction
                            {
                                AssetId = assetId, 
                                Counts = scanjob.ScanJobCounts,
                                Duplex = scanjob.Duplex,
                                PaperSize = scanjob.PaperSize
                            };
                            await _sppJobsService.TransactScanJobAsync(accessToken, scanTransaction);
                            _metrics.Counter("MpsClientMfpHost", "JobTransactionSuccess", 1, 1, new string[] {"HP"});
                            break;
                        case Constants.InternetFax:
                        case Constants.LanFax:
                        case Constants.AnalogSendFax:
                        case Constants.SendFaxApp:
                            // Only FaxJobCounts from the translated job is used. The transaction
                            // always sends Duplex false and an empty paper size.
                            var faxjob = helper.TranslateToEvritroFaxJob();

                            var faxTransaction = new FaxTransaction
                            {
                                AssetId = assetId, 
                                Counts = faxjob.FaxJobCounts,
                                Duplex = false,
                                PaperSize = ""
                            };

                            await _sppJobsService.TransactFaxJobAsync(accessToken, faxTransaction);
                            _metrics.Counter("MpsClientMfpHost", "JobTransactionSuccess", 1, 1, new string[]{"HP"});
                            break;
                        default:
                            _logger.Runtime.Log(Vendor.HP, $"[JobProcessor.ProcessStatisticsData] Unknown job type {jobType} from {assetId}.");
                            // Unknown job types are counted as failures but logged at normal level
                            // rather than as errors.
                            _metrics.Counter("MpsClientMfpHost", "JobTransactionSuccess", 0, 1, new string[]{"HP"});
                            break;
                    }

                    watch.Stop();
                    // Reached only after a dequeued notification has been handled, including
                    // unknown types. The elapsed time covers the retry waits and the service call.
                    _metrics.Histogram("MpsClientMfpHost", "JobTransactionTimeMillis", watch.ElapsedMilliseconds, 1, new string[]{"HP"});
                } while (!jobAvailable && count < 25);
            }
            catch (Exception e)
            {
                _metrics.Counter("MpsClientMfpHost", "JobTransactionSuccess", 0, 1, new string[]{"HP"});
                _logger.Runtime.LogError(Vendor.HP, e, "Exception caught in [JobProcessor.ProcessStatisticsData]");
                // The watch is stopped here only so it is not left running. No timing is recorded
                // on failure.
                watch.Stop();
            }
        }

        // ServerContextId is the combination of the <AssetID>_uuid, in some rare cases the ServerContextId may hold only device Id or null!!. This function returns the AssetId.
        public System.Guid GetAssetId(EndOfJobNotification eojn)
        {
            try
            {
                // The first '_' segment is tried as the Guid. For example, "<guid>_abc" yields
                // "<guid>", and a string with no underscore is tried whole. A null ServerContextId
                // throws, and the catch leads to Guid.Empty.
                string[] splitArray = eojn.ServerContextId.Split('_');
                // get device id from server context or from evenetdata
                if (string.IsNullOrEmpty(splitArray[0]) && System.Guid.TryParse(eojn.DeviceId, out var deviceId) ||
                    System.Guid.TryParse(splitArray[0], out deviceId))
                    return deviceId;
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.HP, e, "Exception caught in [JobProcessor.GetAssetId]");
            }

            // Returned when neither source parses as a Guid or when an exception occurs.
            return System.Guid.Empty;
        }
    }
}
