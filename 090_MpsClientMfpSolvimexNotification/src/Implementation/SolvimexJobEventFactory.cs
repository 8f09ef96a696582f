/*
 * Turns a device job log into a SolvimexJobEvent for accounting. GetSolvimexJobEvent picks a
 * builder by the log type name and returns null when the access token is null or empty, for the
 * fax types and for any other unknown type. GetScanJob and GetCopyJob read only the first entry of
 * their log and get every data object from the injected Func delegates. Each page becomes its own
 * PageEvent with Count 1, so page totals are carried by the number of events.
 */
using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Mps.Client.Mfp.Solvimex.Notification.Interface;
using Solvimex.Sdk.EventService;
using System.Collections.Generic;
using System;

namespace Mps.Client.Mfp.Solvimex.Notification.Implementation
{
    /// <summary>
    /// Factory that builds job events from job log entries.
    /// </summary>
    /// <seealso cref="ISolvimexJobEventFactory" />
    public class SolvimexJobEventFactory : ISolvimexJobEventFactory
    {
        /// <summary>
        /// Log type names matched exactly in the switch; the copy builder is selected by the value
        /// Print.
        /// </summary>
        private const string JobTypeScan = "Scan";
        private const string JobTypeCopy = "Print";
        private const string JobTypeFaxSent = "FaxSent";
        private const string JobTypeFaxReception = "FaxReception";

        /// <summary>
        /// Delegates that supply each data object; the builders call them once for every object
        /// they fill, and the page event delegate once per page.
        /// </summary>
        private Func<IList<PageEvent>> _pageEventsFactory;
        private Func<JobData> _jobDataFactory;
        private Func<JobInnerData> _jobInnerDataFactory;
        private Func<SolvimexJobEvent> _jobEventFactory;
        private Func<PageEvent> _pageEventFactory;
        private Func<JobDataScanningInfo> _jobDataScanningInfoFactory;
        private Func<JobDataPrintingInfo> _jobDataPrintingInfoFactory;

        /// <summary>
        /// Initializes a new instance of
        /// the <see cref="SolvimexJobEventFactory" />
        /// </summary>
        public SolvimexJobEventFactory(
           Func<IList<PageEvent>> pageEvents,
           Func<JobData> jobData,
           Func<JobInnerData> jobInnerData,
           Func<SolvimexJobEvent> jobEvent,
           Func<PageEvent> pageEvent,
           Func<JobDataScanningInfo> jobDataScanningInfo,
           Func<JobDataPrintingInfo> jobDataPrintingInfo)
        {
            _pageEventsFactory = pageEvents;
            _jobDataFactory = jobData;
            _jobInnerDataFactory = jobInnerData;
            _jobEventFactory = jobEvent;
            _pageEventFactory = pageEvent;
            _jobDataScanningInfoFactory = jobDataScanningInfo;
            _jobDataPrintingInfoFactory = jobDataPrintingInfo;
        }

        /// <summary>
        /// Gets the solvimex job event instance with type SolvimexJobEvent.
        /// Eg: This method can be used to get event object of type Copy,Scan,Fax etc
        /// Note: Currently it supports both Scan and Copy methods.
        /// </summary>
        /// <param name="accesstoken">
        /// Accesstoken is used to identify the session for a user.
        /// </param>
        /// <param name="logType">
        /// The type of the log to be processed.
        /// <see cref="string" />.
        /// </param>
        /// <param name="jobLog">
        /// The job log that may contain both scan and copy log
        ///  entries.<see cref="jobLogType" />.
        /// </param>
        /// <param name="userId">
        /// The user id.<see cref="string" />.
        /// </param>
        ///  Returns event object <see cref="SolvimexJobEvent" />.
        public SolvimexJobEvent GetSolvimexJobEvent(string logType, string accesstoken, jobLogType jobLog, string userId)
        {
            // Starts as null, so every path that builds nothing, including an empty token, returns
            // null.
            SolvimexJobEvent jobEvent = null;
            // Without an access token no event is built, and SubmitJobLog then logs the null
            // result and skips tracking.
            if (!string.IsNullOrEmpty(accesstoken))
            {
                switch (logType)
                {
                    // Fax sent and fax reception logs are recognised but produce no event, leaving
                    // jobEvent null.
                    case JobTypeFaxSent:
                        {
                            break;
                        }

                    case JobTypeFaxReception:
                        {
                            break;
                        }

                    case JobTypeScan:
                        {
                            // Only the first scan entry is converted; any further entries in the
                            // same log are ignored.
                            jobEvent = GetScanJob(accesstoken, jobLog.ScanLog.ScanLogEntry[0], userId);
                            break;
                        }

                    case JobTypeCopy:
                        {
                            // A Print log without a copy log returns null instead of an event;
                            // only the first copy entry is used otherwise.
                            if (jobLog.CopyLog != null)
                            {
                                jobEvent = GetCopyJob(accesstoken, jobLog.CopyLog.CopyLogEntry[0], userId);
                            }

                            break;
                        }

                    default:
                        {
                            jobEvent = null;
                            break;
                        }
                }
            }

            return jobEvent;
        }

        /// <summary>
        /// Builds a scan event whose job data holds only scanning info, with ScannedCount set to
        /// the original page count, and whose page list holds one image event per original page.
        /// </summary>
        private SolvimexJobEvent GetScanJob(string accesstoken, scanLogEntryType scanLogEntry, string userId)
        {
            var jobEvent = _jobEventFactory();
            jobEvent.AccessToken = accesstoken;

            var jobDataScanningInfo = _jobDataScanningInfoFactory();
            jobDataScanningInfo.ScannedCount = scanLogEntry.OriginalPages;

            var jobInnerData = _jobInnerDataFactory();
            jobInnerData.ScanningInfo = jobDataScanningInfo;

            var jobData = _jobDataFactory();
            jobData.Id = scanLogEntry.Id.ToString();
            jobData.Date = scanLogEntry.RegisteredTime;
            jobData.Data = jobInnerData;
            jobEvent.JobData = jobData;

            // For example OriginalPages 3 gives three events, each with Count 1 and CountType 1;
            // OriginalPages 0 gives an empty list.
            IList<PageEvent> pageEvents = new List<PageEvent>();
            for (int index = 0; index < scanLogEntry.OriginalPages; index++)
            {
                var pageEvent = _pageEventFactory();
                // Only the first colour mode and duplex mode of the entry are used, so every page
                // of the job carries the same values.
                pageEvent.ColorMode = scanLogEntry.ColorMode[0].ToString();
                pageEvent.Count = 1;
                pageEvent.CountType = 1; // Represents number of images
                pageEvent.DuplexMode = scanLogEntry.DuplexMode[0].ToString();
                pageEvent.PaperKind = string.Empty;
                // Paper size falls back to an empty string when the entry has no original size,
                // and paper kind is always empty for scans.
                pageEvent.PaperSize = scanLogEntry.OriginalSize != null ? scanLogEntry.OriginalSize[0].ToString() : string.Empty;
                // Send count and send time are fixed at zero on every page event.
                pageEvent.SendCount = 0;
                pageEvent.SendTime = 0;
                pageEvent.UserId = userId;
                pageEvents.Add(pageEvent);
            }

            jobEvent.PageEvents = pageEvents;
            return jobEvent;
        }

        /// <summary>
        /// Builds a copy event: one page event per printed page with CountType 0, plus job data
        /// carrying both scanning info from the original pages and printing info from the sets,
        /// total papers and catch tray.
        /// </summary>
        private SolvimexJobEvent GetCopyJob(string accesstoken, copyLogEntryType copyLogEntry, string userId)
        {
            IList<PageEvent> pageEvents = new List<PageEvent>();
            // For example PrintedPages 4 with OriginalPages 2 gives four page events while
            // ScannedCount stays 2.
            for (int index = 0; index < copyLogEntry.PrintedPages; index++)
            {
                var pageEvent = _pageEventFactory();
                pageEvent.ColorMode = copyLogEntry.ColorMode[0].ToString();
                pageEvent.Count = 1;
                pageEvent.CountType = 0; // Represents pages
                pageEvent.DuplexMode = copyLogEntry.DuplexMode[0].ToString();
                // Paper kind and size take the first paper type and paper size strings, unlike
                // scans, which leave the kind empty.
                pageEvent.PaperKind = copyLogEntry.PaperType[0];
                pageEvent.PaperSize = copyLogEntry.PaperSize[0];
                pageEvent.SendCount = 0;
                pageEvent.SendTime = 0;
                pageEvent.UserId = userId;

                pageEvents.Add(pageEvent);
            }

            var jobEvent = _jobEventFactory();
            jobEvent.AccessToken = accesstoken;
            jobEvent.PageEvents = pageEvents;

            var jobDataScanningInfo = _jobDataScanningInfoFactory();
            jobDataScanningInfo.ScannedCount = copyLogEntry.OriginalPages;

            var jobInnerData = _jobInnerDataFactory();
            jobInnerData.ScanningInfo = jobDataScanningInfo;

            var jobDataPrintingInfo = _jobDataPrintingInfoFactory();
            jobDataPrintingInfo.PrintedCopies = copyLogEntry.Sets;
            jobDataPrintingInfo.TotalSheets = copyLogEntry.TotalPapers;
            jobDataPrintingInfo.TrayInUse = copyLogEntry.CatchTray;

            jobInnerData.PrintingInfo = jobDataPrintingInfo;

            // The job id is the entry id as text and the date is the entry's registered time, as
            // for scans.
            var jobData = _jobDataFactory();
            jobData.Id = copyLogEntry.Id.ToString();
            jobData.Date = copyLogEntry.RegisteredTime;
            jobData.Data = jobInnerData;
            jobEvent.JobData = jobData;
            return jobEvent;
        }
    }
}
