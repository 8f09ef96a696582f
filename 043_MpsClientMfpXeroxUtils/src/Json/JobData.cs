/*
 * Plain data classes for a job record. JobData wraps an id, type, date and subscription around a
 * JobInnerData payload, which carries the copy count, status and optional printing and scanning
 * details; there is no logic.
 */
using System;

namespace Mps.Client.Mfp.Xerox.Utils.Json
{
    public class JobData
    {
        public string id { get; set; } 
        public string jobType { get; set; }
        public JobInnerData data { get; set; }
        public DateTime date { get; set; }
        public string subscriptionId { get; set; }
    }

    public class JobInnerData
    {
        public int copies { get; set; }
        public JobDataPrintingInfo printingInfo { get; set; }
        public JobDataScanningInfo scanningInfo { get; set; }
        public string jobId { get; set; }
        public string eventDetail { get; set; }
        /// <summary>
        /// Independent of the jobStatus on JobDataPrintingInfo; the two values are stored
        /// separately.
        /// </summary>
        public string jobStatus { get; set; }
        public bool defactoJobEnd { get; set; }
    }

    public class JobDataPrintingInfo
    {
        public int printedCopies { get; set; }
        public string jobStatus { get; set; }
        public string trayInUse { get; set; }
    }
}
