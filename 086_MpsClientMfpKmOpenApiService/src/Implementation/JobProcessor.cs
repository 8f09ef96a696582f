/*
 * Turns charge-notify events from a device into transactions on the jobs service. QueueJob checks
 * that the event's MfpNode is a GUID asset id and loads that asset's session. Inside a customer
 * context it adds the event to a shared queue and starts a dedicated thread running
 * ProcessChargeNotifyEvent. That thread dequeues an event, retrying once per second for up to 25
 * tries, and drops it when it repeats the last job id seen for its MAC address. It then maps the
 * event's first parameter to an access token, submits one or more copy, scan or fax transactions
 * and waits for all of them. Failures are logged rather than thrown.
 */
using Mps.Client.Mfp.Km.OpenApiService.Extensions;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using AccessToken = Evritro.Rest.AccessToken;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    /// <summary>
    /// Holds the pending-event queue and the per-MAC record of recent jobs for the instance's
    /// lifetime, while the two lock objects are static and so shared by every instance.
    /// </summary>
    public class JobProcessor : IJobProcessor
    {
        /// <summary>
        /// Guards enqueue and dequeue of _jobNotifications so QueueJob and worker threads take
        /// turns on the queue.
        /// </summary>
        private static readonly object Lock = new object();
        /// <summary>
        /// Guards the check-then-store on _recentJobs, a plain Dictionary that several worker
        /// threads can reach at once.
        /// </summary>
        private static readonly object RecentJobsLock = new object();

        private readonly ILogProvider _logger;
        private readonly ISppJobsService _sppJobsService;
        private readonly ISessionService _sessionService;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly IUserMapper _userMapper;

        //Queue of events to be acted on.
        private ConcurrentQueue<ChargeNotifyEventArgs> _jobNotifications = new ConcurrentQueue<ChargeNotifyEventArgs>();

        /// <summary>
        /// Maps a device MAC address to the last job id processed for it, one entry per MAC and
        /// overwritten by each new job. Example: after job "7" on MAC A, another event for A with
        /// "7" is dropped, while "8" is processed and replaces "7".
        /// </summary>
        private Dictionary<string, string> _recentJobs = new Dictionary<string, string>();

        public JobProcessor(
            ILogProvider logger, 
            ISppJobsService sppJobsService, 
            ISessionService sessionService, 
            ICustomerContextHelper customerContextHelper,
            IUserMapper userMapper)
        {
            _logger = logger;
            _sppJobsService = sppJobsService;
            _sessionService = sessionService;
            _customerContextHelper = customerContextHelper;
            _userMapper = userMapper;
        }

        public bool QueueJob(ChargeNotifyEventArgs chargeNotifyEvent)
        {
            try
            {
                _logger.Runtime.Log(Vendor.Other, "[JobProcessor.QueueJob]");

                // Only events whose MfpNode parses as a GUID are queued; anything else returns
                // false without starting a thread.
                if (Guid.TryParse(chargeNotifyEvent.Request.MfpNode, out var assetId))
                {
                    // Blocks on the async session lookup; a failed lookup surfaces as an
                    // exception, and the method then returns false.
                    var session = _sessionService.GetSessionAsync(assetId).Result;
                    // The context is opened with the session's customer, asset and user ids and is
                    // disposed when the block returns.
                    using (_customerContextHelper.BeginCustomerContext(session.CustomerId,
                        session.Device.AssetId.ToString(), session.User.UserId))
                    {
                        _logger.Runtime.Log(Vendor.Other, "[JobProcessor.QueueJob] Queuing job.");
                        lock (Lock)
                        {
                            _jobNotifications.Enqueue(chargeNotifyEvent);
                        }
                        // Each queued event gets its own thread. The job id passed is only used
                        // for logging, since the worker takes whatever event is at the head of the
                        // queue, which may come from another call.
                        new Thread(ProcessChargeNotifyEvent).Start(chargeNotifyEvent.Request.Job.JobID);
                        return true;
                    }
                }

                _logger.Runtime.LogError(Vendor.Other, "[JobProcessor.QueueJob] MfpNode value is not valid assetId.");
                return false;
            }
            catch (Exception x)
            {
                _logger.Runtime.LogError(Vendor.Other, x, "Exception caught in [JobProcessor.QueueJob]");
                return false;
            }
        }

        /// <summary>
        /// Reads the access token from the asset's current session, blocking on the lookup; any
        /// exception is logged and yields null.
        /// </summary>
        private AccessToken GetCurrentUsersAccessToken(Guid assetId)
        {
            try
            {
                return _sessionService.GetSessionAsync(assetId).Result.User.AccessToken;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Other, ex, $"Exception caught in [JobProcessor.GetCurrentUsersAccessToken] while retreiving session for asset {assetId}");
                return null;
            }
        }

        /// <summary>
        /// Worker entry point started by QueueJob; jobId arrives boxed as an object and appears
        /// only in log messages.
        /// </summary>
        private void ProcessChargeNotifyEvent(object jobId)
        {
            try
            {
                _logger.Runtime.Log(Vendor.Other, $"[JobProcessor.ProcessChargeNotifyEvent] Parsing data for jobId: {jobId}");

                var successfulDequeue = false;
                var attempts = 0;
                // Loops only while dequeuing fails. With 25 attempts and a one-second sleep after
                // each miss, a thread waits about 25 seconds before giving up.
                do
                {
                    attempts++;

                    ChargeNotifyEventArgs chargeNotifyEvent;
                    lock (Lock)
                    {
                        successfulDequeue = _jobNotifications.TryDequeue(out chargeNotifyEvent);
                    }

                    if (successfulDequeue == false)
                    {
                        Thread.Sleep(1000);
                        // Example: misses on attempts 1 to 24 sleep and loop again; the 25th miss
                        // logs this error, and the condition attempts < 25 then ends the loop.
                        if (attempts == 25)
                        {
                            _logger.Runtime.LogError(Vendor.Other,
                                $"[JobProcessor.ProcessChargeNotifyEvent] invoked by jobId {jobId} but no jobs were found in the queue.");
                        }
                        // In a do-while, continue jumps to the loop condition, so a miss re-tests
                        // !successfulDequeue && attempts < 25.
                        continue;
                    }

                    // An event without a user id is discarded once dequeued; it is not put back on
                    // the queue.
                    if (chargeNotifyEvent.Request.UserID == null)
                    {
                        _logger.Runtime.LogError(Vendor.Other,
                            $"[JobProcessor.ProcessChargeNotifyEvent] invoked by jobId {jobId}. Ignoring because some or all of the charge notify event is null.");
                        return;
                    }

                    lock (RecentJobsLock)
                    {
                        // The duplicate check compares only with the last job for the same MAC, so
                        // an older job id arriving after a newer one is processed again.
                        if (_recentJobs.ContainsKey(chargeNotifyEvent.MacAddress) && 
                            _recentJobs[chargeNotifyEvent.MacAddress].Equals(chargeNotifyEvent.Request.Job.JobID))
                        {
                            _logger.Runtime.LogError(Vendor.Other,
                                $"[JobProcessor.ProcessChargeNotifyEvent] jobId {jobId} already processed, event will be ignored.");
                            return;
                        }

                        // The job id is recorded before any transaction is sent, so a repeat of
                        // this event is dropped even if this run fails later.
                        _recentJobs[chargeNotifyEvent.MacAddress] = chargeNotifyEvent.Request.Job.JobID;
                    }

                    // With successfulDequeue already true, the loop condition is false, so each
                    // thread processes at most one event.
                    attempts = 25;
                    
                    var chargeNotifyEventHelper = new ChargeNotifyEventHelper(_logger, chargeNotifyEvent);

                    AccessToken accessToken = null;

                    // MfpNode was checked in QueueJob as well, but is parsed again here to obtain
                    // assetId for the transactions.
                    if (Guid.TryParse(chargeNotifyEvent.Request.MfpNode, out var assetId))
                    {
                        _logger.Runtime.Log(
                       Vendor.Other,
                       $"[JobProcessor.ProcessChargeNotifyEvent] asset Id: {assetId}");

                        // handle MFP that does not support authparam
                        if (!int.TryParse(chargeNotifyEvent.Request.BaseObject.AnyParameterList.AnyParameter[0], out var authParam))
                        {
                            // The first entry of AnyParameterList must parse as an int auth
                            // parameter; otherwise no token can be mapped, and the event ends
                            // here.
                            _logger.Runtime.LogError(
                                Vendor.Other,
                                $"[JobProcessor.ProcessChargeNotifyEvent] AccessToken associated with asset id {assetId} is not set. Transaction failure expected.");
                            return;
                        }

                        // The numeric auth parameter from the device becomes the access token used
                        // for every transaction below.
                        accessToken = _userMapper.AuthParamToAccessToken(authParam);

                        // A null token, or one whose token string is empty, stops processing
                        // before any transaction is sent.
                        if (string.IsNullOrEmpty(accessToken?.AccessToken))
                        {
                            _logger.Runtime.LogError(
                                Vendor.Other,
                                $"[JobProcessor.ProcessChargeNotifyEvent] AccessToken associated with asset id {assetId} is not set. Transaction failure expected.");
                            return;
                        }
                    }
                    else
                    {
                        _logger.Runtime.LogError(
                            Vendor.Other,
                            "[JobProcessor.ProcessChargeNotifyEvent] MfpNode value is not valid assetId.");
                        return;
                    }

                    // Collects the pending service calls so they can all be awaited together.
                    var transactions = new List<Task>();
                    // A job type matching none of the cases adds no transactions, so the wait
                    // below returns at once.
                    switch (chargeNotifyEvent.Request.Job.Type)
                    {
                        // Each translated copy job becomes its own transaction, so one event can
                        // yield several service calls.
                        case NotifyJobType.Copy:
                            var mpsJobs = chargeNotifyEventHelper.TranslateToBeaconCopyJobs();
                            foreach ( var mpsJob in mpsJobs )
                            {
                                var t = new CopyTransaction()
                                {
                                    AssetId = assetId,
                                    Counts = mpsJob.JobCounts,
                                    Duplex = mpsJob.Duplex,
                                    PaperSize = mpsJob.PaperSize
                                };

                                transactions.Add(_sppJobsService.TransactCopyJobAsync(accessToken, t, CancellationToken.None));
                            }
                            break;
                        // Print jobs are translated separately but sent through the same
                        // CopyTransaction type and TransactCopyJobAsync call.
                        case NotifyJobType.Print:
                            var mpsJobs2 = chargeNotifyEventHelper.TranslateToBeaconPrintJobs();
                            foreach ( var mpsJob in mpsJobs2 )
                            {
                                var t = new CopyTransaction()
                                {
                                    AssetId = assetId,
                                    Counts = mpsJob.JobCounts,
                                    Duplex = mpsJob.Duplex,
                                    PaperSize = mpsJob.PaperSize
                                };

                                transactions.Add(_sppJobsService.TransactCopyJobAsync(accessToken, t, CancellationToken.None));
                            }

                            break;
                        // Scan and fax events each translate to a single job and produce a single
                        // transaction.
                        case NotifyJobType.Scan:
                            var mpsJob3 = chargeNotifyEventHelper.TranslateToBeaconScanJob();
                            var t3 = new ScanTransaction()
                            {
                                AssetId = assetId,
                                Counts = mpsJob3.JobCounts,
                                Duplex = mpsJob3.Duplex,
                                PaperSize = mpsJob3.PaperSize
                            };

                            transactions.Add(_sppJobsService.TransactScanJobAsync(accessToken, t3, CancellationToken.None));
                            break;
                        case NotifyJobType.Fax:
                            var mpsJob4 = chargeNotifyEventHelper.TranslateToBeaconFaxJob();
                            // Fax transactions take only the counts from the translated job;
                            // duplex and paper size are fixed values.
                            var t4 = new FaxTransaction()
                            {
                                AssetId = assetId,
                                Counts = mpsJob4.JobCounts,
                                Duplex = false,
                                PaperSize = ""
                            };
                            transactions.Add(_sppJobsService.TransactFaxJobAsync(accessToken, t4, CancellationToken.None));
                            break;
                    }

                    // Wait for the transactions so that a failed one is caught and logged below
                    Task.WaitAll(transactions.ToArray());
                } while (!successfulDequeue && attempts < 25);

            }
            catch (Exception x)
            {
                // Catches any failure in the worker, including the AggregateException that
                // Task.WaitAll throws when a transaction fails; the thread then ends without
                // retrying the event.
                _logger.Runtime.LogError(Vendor.Other, x, "Exception caught in [JobProcessor.ProcessChargeNotifyEvent]");
            }
        }
    }
}
