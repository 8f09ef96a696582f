/*
 * Splits one job event from a device into copy, scan and fax groups, using each page event's count
 * type, and sends each group that has pages as its own transaction. ProcessBeaconData first
 * resolves the customer for the asset and opens a customer context around all the work. For each
 * group it builds a fresh job event through an injected factory and has the conversion helper
 * translate it. It then fills a transaction object from a second factory and posts it through the
 * jobs service. The groups are sent one after another in copy, scan, fax order, and anything
 * thrown inside the try is logged and not rethrown.
 */
using Autofac;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Solvimex.JobTracking.Enums;
using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Mps.Client.Mfp.Solvimex.JobTracking.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Controllers
{
    public class SolvimexTrackingController : ISolvimexTrackingController
    {
        private readonly ILogProvider _logger;
        private readonly ISppJobsService _sppJobsService;
        private readonly IBeaconConversionHelper _beaconConversionHelper;
		private readonly ICustomerIdResolver _customerIdResolver;
		private readonly ICustomerContextHelper _customerContextHelper;
		/// <summary>
		/// These factories are called once per group to get the event or transaction object that is
		/// then filled in, rather than reusing one object.
		/// </summary>
		private readonly Func<List<PageEvent>> _solvimexPageEvent;
        private readonly Func<SolvimexJobEvent> _solvimexJobEvent;
		private readonly Func<ScanTransaction> _scanTransaction;
		private readonly Func<CopyTransaction> _copyTransaction;
		private readonly Func<FaxTransaction> _faxTransaction;

		public SolvimexTrackingController(ILogProvider logger,
                                        ISppJobsService sppJobsService,
                                        IBeaconConversionHelper beaconConversionHelper,
										ICustomerIdResolver customerIdResolver,
										ICustomerContextHelper customerContextHelper,
										Func<List<PageEvent>> solvimexPageEvent,
                                        Func<SolvimexJobEvent> solvimexJobEvent,
										Func<ScanTransaction> scanTransaction, 
										Func<CopyTransaction> copyTransaction, 
										Func<FaxTransaction> faxTransaction)
        {
            _logger = logger;
            _sppJobsService = sppJobsService;
            _beaconConversionHelper = beaconConversionHelper;
            _customerIdResolver = customerIdResolver;
		    _customerContextHelper = customerContextHelper;
			_solvimexPageEvent = solvimexPageEvent;
            _solvimexJobEvent = solvimexJobEvent;
			_scanTransaction = scanTransaction;
			_copyTransaction = copyTransaction;
			_faxTransaction = faxTransaction;
		}

        public async Task ProcessBeaconData(Guid assetId, SolvimexJobEvent jobEvent, AccessToken token)
        {
            string methodName = $"SolvimexTrackingController.ProcessBeaconData";
            // Resolved outside the try, so a failure here reaches the caller instead of being
            // logged and swallowed.
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);

	        // The context is disposed when this block ends, including after the early return and
	        // after a caught exception.
	        using (_customerContextHelper.BeginCustomerContext(customerId))
	        {
				try
				{
					// A null or empty page list returns before any conversion or service call.
					if (jobEvent.PageEvents == null || jobEvent.PageEvents.Count < 1)
					{
						_logger.Runtime.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Solvimex,
							$"[{methodName}] Received job complete with no page events. Nothing to process. Asset: {assetId.ToString()}", new object[] {});
						return;
					}

					var copyPageEvents = new List<PageEvent>();
					var scanPageEvents = new List<PageEvent>();
					var faxPageEvents = new List<PageEvent>();
					foreach (var pageEvent in jobEvent.PageEvents)
					{
						// The numeric count type is cast straight to JobType: for example,
						// CountType 1 becomes Scan and goes to the scan group, while 2 becomes
						// Print and falls to the default case.
						var jobType = (JobType) pageEvent.CountType;
						switch (jobType)
						{
							case JobType.Copy:
								copyPageEvents.Add(pageEvent);
								break;
							case JobType.Scan:
								scanPageEvents.Add(pageEvent);
								break;
							case JobType.FaxSend:
								faxPageEvents.Add(pageEvent);
								break;
							// Print, FaxReceive, Staple and undefined numbers such as 9 are logged
							// and dropped here, and the other pages of the same event are still
							// grouped and sent.
							default:
								_logger.Runtime.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Solvimex,
									$"[{methodName}] Unsupported job type received: {jobType.ToString()} AssetId: {assetId.ToString()}", new object[] { });
								break;
						}
					}

				    // Empty groups are skipped. Because the awaits run in sequence inside one try,
				    // an exception while sending copies stops the scan and fax sends for this
				    // event.
				    if (copyPageEvents.Count > 0)
				    {
                        await ConvertAndSendCopyTransaction(assetId, token, jobEvent, copyPageEvents);
				    }
                    if (scanPageEvents.Count > 0)
                    {
                        await ConvertAndSendScanTransaction(assetId, token, jobEvent, scanPageEvents);
                    }
                    if (faxPageEvents.Count > 0)
                    {
                        await ConvertAndSendFaxTransaction(assetId, token, jobEvent, faxPageEvents);
                    }
				}
				catch (Exception ex)
				{
					_logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.Solvimex,
						$"[{methodName}] Error processing job data. AssetId: {assetId.ToString()}", new object[] { ex });
				}
			}
		}

        private async Task ConvertAndSendCopyTransaction(Guid assetId, AccessToken token, SolvimexJobEvent solvimexJobEvent, List<PageEvent> copyPageEvents)
        {
	        _logger.Runtime.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Solvimex,
		        $"[{nameof(SolvimexTrackingController)}.{nameof(ConvertAndSendCopyTransaction)}] Processing copy jobs. Asset: {assetId.ToString()}", new object[] { });

			// The new event keeps the original AccessToken and JobData but carries only this
			// group's pages. For example, an event with 3 copy pages and 2 scan pages gives the
			// converter just the 3 copy pages here.
			var copyJobEvent = _solvimexJobEvent();
            copyJobEvent.AccessToken = solvimexJobEvent.AccessToken;
            copyJobEvent.PageEvents = copyPageEvents;
            copyJobEvent.JobData = solvimexJobEvent.JobData;

            var copyJob = _beaconConversionHelper.TranslateToBeaconCopyJob(assetId, copyJobEvent);

            // A null result from the converter means no transaction is sent and nothing beyond the
            // earlier log line is written.
            if (copyJob != null)
            {
                var copyTransaction = _copyTransaction();
                copyTransaction.AssetId = assetId;
                copyTransaction.Counts = copyJob.CopyJobCounts;
                copyTransaction.Duplex = copyJob.Duplex;
                copyTransaction.PaperSize = copyJob.PaperSize;

                // The call uses the token parameter, not the AccessToken copied onto the event.
                await _sppJobsService.TransactCopyJobAsync(token, copyTransaction);
            }
        }

        private async Task ConvertAndSendScanTransaction(Guid assetId, AccessToken token, SolvimexJobEvent solvimexJobEvent, List<PageEvent> scanPageEvents)
        {
	        _logger.Runtime.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Solvimex,
		        $"[{nameof(SolvimexTrackingController)}.{nameof(ConvertAndSendScanTransaction)}] Processing scan jobs. Asset: {assetId.ToString()}", new object[] { });

			// Same construction as the copy path, restricted to scan pages.
			var scanJobEvent = _solvimexJobEvent();
            scanJobEvent.AccessToken = solvimexJobEvent.AccessToken;
            scanJobEvent.PageEvents = scanPageEvents;
            scanJobEvent.JobData = solvimexJobEvent.JobData;

            var scanJob = _beaconConversionHelper.TranslateToBeaconScanJob(assetId, scanJobEvent);

            if (scanJob != null)
            {
                var scanTransaction = _scanTransaction();
                scanTransaction.AssetId = assetId;
                scanTransaction.Counts = scanJob.ScanJobCounts;
                scanTransaction.Duplex = scanJob.Duplex;
                scanTransaction.PaperSize = scanJob.PaperSize;

                await _sppJobsService.TransactScanJobAsync(token, scanTransaction);
            }
        }

        private async Task ConvertAndSendFaxTransaction(Guid assetId, AccessToken token, SolvimexJobEvent solvimexJobEvent, List<PageEvent> faxPageEvents)
        {
	        _logger.Runtime.Log(ElteLix.Mps.Client.Mfp.Constants.Vendor.Solvimex,
		        $"[{nameof(SolvimexTrackingController)}.{nameof(ConvertAndSendFaxTransaction)}] Processing fax jobs. Asset: {assetId.ToString()}", new object[] { });

			// Same construction as the copy path, restricted to fax-send pages.
			var faxJobEvent = _solvimexJobEvent();
            faxJobEvent.AccessToken = solvimexJobEvent.AccessToken;
            faxJobEvent.PageEvents = faxPageEvents;
            faxJobEvent.JobData = solvimexJobEvent.JobData;

            var faxJob = _beaconConversionHelper.TranslateToBeaconFaxSendJob(assetId, faxJobEvent);

            if (faxJob != null)
            {
                var faxTransaction = _faxTransaction();
                faxTransaction.AssetId = assetId;
                // The fax transaction's counts are read from the fax job's ScanJobCounts property.
                faxTransaction.Counts = faxJob.ScanJobCounts;
                faxTransaction.Duplex = faxJob.Duplex;
                faxTransaction.PaperSize = faxJob.PaperSize;

                await _sppJobsService.TransactFaxJobAsync(token, faxTransaction);
            }
        }
    }
}
