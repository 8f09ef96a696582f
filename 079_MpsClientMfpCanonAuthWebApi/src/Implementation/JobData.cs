/*
 * Nested shape of a Canon job's data. BeaconConversionHelper reads data.printingInfo.printedCopies
 * for copy counts, and data.scanningInfo.scannedCount and scannedSheetCount for sheets and copies.
 * A null at any level of those paths throws inside the helper's try block, where it is logged and
 * the job keeps the values set so far.
 */
using System;
using System.Web;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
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
        public string jobStatus { get; set; }
        public bool defactoJobEnd { get; set; }
    }

    public class JobDataPrintingInfo
    {
        public int printedCopies { get; set; }
        public string jobStatus { get; set; }
        public string trayInUse { get; set; }
    }

    public class JobDataScanningInfo
    {
        public int resetOriginalCount { get; set; }
        public int scannedCount { get; set; }
        public string jobStatus { get; set; }
        public int scannedSheetCount { get; set; }
    }
}
