/*
 * Turns a device job approval request into a copy job record for the limits server, whatever the
 * estimation type. CreateJobFromRequest logs the job, user and account IDs and decides duplex from
 * the duplex sheet count. It then reads black-and-white and colour counts and a paper size name
 * from the first page set of the copy, print or scan estimation. Copies, the page count choice and
 * finishing come from the copy estimation when there is one; otherwise pages are the sum of the
 * impression or image counts. An oversized unsigned count is caught per value and left at its
 * default, and any other failure leaves the job partly filled.
 */
using Mps.Client.Mfp.Xerox.Utils.Schemata;
using ElteLix.Mps.Client.Mfp.Constants;
using System;
using System.Reflection;

using ElteLix.Mps.Client.Mfp.Interfaces;

using Mps.Client.Mfp.Xerox.Utils.Implementation;

namespace Mps.Client.Mfp.Xerox.Utils.Parsers
{
    /// <summary>
    /// Class to parse Job limit notification (which is a copy job) and extract data.
    /// </summary>
    public class JobLimitsJobParser
    {
        private ILogProvider _logger;

        private const string COPY_JOB = "copy";
        private const string PRINT_JOB = "print";
        private const string SCAN_JOB = "workflowscanning";
        private const string SCAN_EMAIL_JOB = "email";


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logger">Logger to use.</param>
        public JobLimitsJobParser(ILogProvider logger)
        {
            _logger = logger;
        }


        /// <summary>
        /// Given a Job Approval request, extract the data out for the limits server to use.
        /// </summary>
        /// <param name="payload">Xerox Job Approval Request received from the device.</param>
        /// <returns>Job data for limits server to use.</returns>
        public XeroxCopyJob CreateJobFromRequest(JobApprovalRequestPayload payload)
        {
            // AssetId is not set here; only Username, Duplex, PaperSize, the counts and Finishing
            // are filled below.
            var copyJob = new XeroxCopyJob();

            // These lines run before the try, so a null payload throws to the caller instead of
            // being logged.
            string jobID = (payload.JobIdentifier != null) ? payload.JobIdentifier.JobIdentifierString : "<unknown>";

            _logger.Runtime.LogVerbose(Vendor.XEROX, "Processing job: " + jobID);

            // The user and account IDs are only logged; the job's Username comes from
            // JobOriginatingUserName instead.
            string userID = GetUserID(payload.AcctInfo);
            _logger.Runtime.LogVerbose(Vendor.XEROX, "Job Owner: " + ((userID != String.Empty) ? userID : "<Unknown>"));
            
            string acctID = GetAcctID(payload.AcctInfo);
            _logger.Runtime.LogVerbose(Vendor.XEROX, "Accounting ID: " + ((acctID != String.Empty) ? acctID : "<Unknown>"));            

            try
            {
                _logger.Runtime.LogVerbose(Vendor.XEROX, "job type:" + payload.JobType);
                copyJob.Username = payload.JobOriginatingUserName;
                // Any positive NumberOfDuplexSheets marks the job duplex. It is read from the copy
                // estimation first and the print estimation otherwise, so a job with only a scan
                // estimation is never duplex.
                bool isDuplex = GetDuplexCount(payload.JobEstimationDetails) > 0;

                int bwCount, colorCount;
                string paper;
                ParseJobEstimationDetails(payload.JobEstimationDetails, isDuplex, out bwCount, out colorCount, out paper);

                copyJob.Duplex = isDuplex;
                // Copies, the multi-page test and finishing come only from a copy estimation; a
                // print or scan estimation takes its page count from the impression counts.
                bool isCopyEstimation = payload.JobEstimationDetails.CopyJobEstimation != null;
                if (isCopyEstimation)
                {
                    // A copies value that does not fit an int makes Convert.ToInt32 throw, and the
                    // outer catch logs it.
                    copyJob.CopyJobCounts.Copies = Convert.ToInt32(payload.JobEstimationDetails.CopyJobEstimation.Copies);
                }
                

                bool isMultiPageJob = isCopyEstimation && CheckMultiPageJob(payload.JobEstimationDetails);
                // For example, a simplex copy job with 2 copies and 6 output sheets is multi-page,
                // so with 3 BW and 0 colour impressions Pages becomes 3. The same job with 2
                // output sheets is not multi-page and takes Pages = 2 from NumberOfOutputSheets.
                if (!isCopyEstimation)
                {
                    copyJob.CopyJobCounts.Pages = bwCount + colorCount;
                }
                else if (isDuplex)
                {
                    // For a duplex copy job, Pages is the duplex sheet count rather than the
                    // impression count.
                    copyJob.CopyJobCounts.Pages = Convert.ToInt32(payload.JobEstimationDetails
                        .CopyJobEstimation.NumberOfDuplexSheets);
                }
                else if (!isDuplex && !isMultiPageJob)
                {
                    copyJob.CopyJobCounts.Pages = Convert.ToInt32(payload.JobEstimationDetails
                        .CopyJobEstimation.NumberOfOutputSheets);
                }
                else if (isMultiPageJob)
                {
                    if (bwCount > 0 && colorCount > 0)
                    {
                        copyJob.CopyJobCounts.Pages = bwCount + colorCount;
                    }
                    else
                    {
                        copyJob.CopyJobCounts.Pages = bwCount > 0 ? bwCount : colorCount;
                    }
                }

                // paper is never null here because it defaults to Unknown, so A4 is stored as a4
                // and the fallbacks as unknown or custom.
                copyJob.PaperSize = paper.ToLower();
                copyJob.CopyJobCounts.PagesBW = bwCount;
                copyJob.CopyJobCounts.PagesColor = colorCount;

                // The if governs the whole foreach. For each property of the first Finishings
                // entry whose value is not the text None, the name is cut at its last Finishing
                // and lowercased, then added. A null or empty Finishings, a null property value,
                // or a name without Finishing throws and ends parsing in the catch below, after
                // paper size and counts are already set.
                if (isCopyEstimation)
                foreach (var item in payload.JobEstimationDetails.CopyJobEstimation.Finishings[0].GetType().GetProperties())
                {
                    if (item.GetValue(payload.JobEstimationDetails.CopyJobEstimation.Finishings[0], null).ToString() != "None")
                    {
                        copyJob.Finishing.Add(item.Name.Substring(0, item.Name.LastIndexOf("Finishing")).ToLower());
                    }
                }

                _logger.Runtime.LogVerbose(Vendor.XEROX, $"Job {jobID} parsed to : duplex={isDuplex} bw={bwCount} color={colorCount} papersize={paper}");

            }
            catch (Exception e)
            {
                // Only the exception message is logged, and the job is still returned with
                // whatever fields were set before the failure.
                _logger.Runtime.LogError(Vendor.XEROX, $"Error processing job {jobID}. Message: {e.Message}");
            }

            return copyJob;
        }


        #region Private methods

        // Figure out the User ID
        private string GetUserID(AcctInfo[] accountInfo)
        {
            return GetAccountingValue(accountInfo, ParserConstants.XRX_USER_ID);
        }

        // Figure out the Account ID
        private string GetAcctID(AcctInfo[] accountInfo)
        {
            return GetAccountingValue(accountInfo, ParserConstants.XRX_ACCT_ID);
        }

        // Common for other account values
        private string GetAccountingValue(AcctInfo[] accountInfo, string key)
        {
            // Matches AcctAttrName to key ignoring case. The loop does not stop at a match, so
            // among duplicate names the last one wins. A null array, no match or an empty value
            // logs an error and returns the empty string, never null.
            string result = "";
            if (accountInfo != null)
            {
                foreach (AcctInfo acctInfo in accountInfo)
                {
                    if (String.Compare(acctInfo.AcctAttrName, key, true) == 0)
                    {
                        result = acctInfo.AcctAttrValue;
                    }
                }
            }
            if (String.IsNullOrEmpty(result))
            {
                result = "";
                _logger.Runtime.LogError(Vendor.XEROX, "Unknown " + key);
            }

            return result;
        }

        // Get the duplex count out.
        private int GetDuplexCount(JobEstimationDetails jobEstimation)
        {
            // Only a count whose Specified flag is set is read. The checked cast rejects values
            // above int.MaxValue, e.g. 3000000000; these are logged and give 0, so the job is then
            // treated as simplex.
            int result = 0;
            uint numDS = 0;
            try
            {
                if (jobEstimation.CopyJobEstimation != null && jobEstimation.CopyJobEstimation.NumberOfDuplexSheetsSpecified)
                {
                    numDS = jobEstimation.CopyJobEstimation.NumberOfDuplexSheets;
                    result = checked((int)numDS);
                }       
                else if (jobEstimation.PrintJobEstimation != null && jobEstimation.PrintJobEstimation.NumberOfDuplexSheetsSpecified)
                {
                    numDS = jobEstimation.PrintJobEstimation.NumberOfDuplexSheets;
                    result = checked((int)jobEstimation.PrintJobEstimation.NumberOfDuplexSheets);
                }
            }
            catch (OverflowException)
            {
                _logger.Runtime.LogError(Vendor.XEROX, "duplex count too large: " + numDS);
            }

            return result;
        }

        // Figures out the stuff we need from the Page Set specified in the JobEstimationDetails
        private void ParseJobEstimationDetails(JobEstimationDetails jobEstimation, bool isDuplex, out int bwCount, out int colorCount, out string paperSize)
        {
            // Estimations are tried in the order copy, print, scan, and only the first one present
            // is read, and only its first page set. If that estimation has no page set, the
            // outputs keep 0, 0 and Unknown without any log; only the absence of all three
            // estimations is logged.
            bwCount = 0;
            colorCount = 0;
            paperSize = "Unknown";

            if (jobEstimation.CopyJobEstimation != null)
            {                
                if (jobEstimation.CopyJobEstimation.PageSet != null && jobEstimation.CopyJobEstimation.PageSet.Length != 0)
                {                    
                    ExtractPageParams(jobEstimation.CopyJobEstimation.PageSet[0],
                                      out bwCount,
                                      out colorCount,
                                      out paperSize);
                }
            }
            else if (jobEstimation.PrintJobEstimation != null)
            {
                if (jobEstimation.PrintJobEstimation.PageSet != null && jobEstimation.PrintJobEstimation.PageSet.Length != 0)
                {
                    ExtractPageParams(jobEstimation.PrintJobEstimation.PageSet[0],
                                      out bwCount,
                                      out colorCount,
                                      out paperSize);
                }
            }
            else if (jobEstimation.ScanJobEstimation != null)
            {
                if (jobEstimation.ScanJobEstimation.ScanPageSet != null && jobEstimation.ScanJobEstimation.ScanPageSet.Length != 0)
                {
                    ExtractPageParams_Scan(jobEstimation.ScanJobEstimation.ScanPageSet[0],
                                           out bwCount,
                                           out colorCount,
                                           out paperSize);
                }
            }            
            else
            {
                _logger.Runtime.LogError(Vendor.XEROX, $"Job is of unsupported type ({jobEstimation.JobEstimationType}) or Job details were not specified. Ignore the job.");
            }
        }

        private string GetPaperSize(CTInputMediaSize pageSize)
        {
            // Each dimension is divided by 100 with integer truncation before multiplying, to
            // match PAPER_SIZES keys in square millimetres; e.g. 21000 by 29700 gives 210 * 297 =
            // 62370, which is A4. Since only the area is compared, portrait and landscape give the
            // same name. Any area without an exact key gives Custom, and a dimension above
            // int.MaxValue is logged and gives Unknown.
            var result = "Unknown";
            if (pageSize != null)
            {
                try
                {
                    var length = checked((int)pageSize.Dimensions.XDimension) / 100;
                    var width = checked((int)pageSize.Dimensions.YDimension) / 100;
                    var area = length * width;
                    result = ParserConstants.PAPER_SIZES.ContainsKey(area) ? ParserConstants.PAPER_SIZES[area] : "Custom";
                }
                catch (OverflowException)
                {
                    _logger.Runtime.LogError(Vendor.XEROX, $"Page X or Y dimensions too big: {pageSize.Dimensions.XDimension}x{pageSize.Dimensions.YDimension}");
                }
            }

            return result;
        }

        private string GetPaperSize(CTMediaSize pageSize)
        {
            // Same area lookup as the overload above, but reading XDimension and YDimension
            // straight from the media size.
            var result = "Unknown";
            if (pageSize != null)
            {
                try
                {
                    var length = checked((int)pageSize.XDimension) / 100;
                    var width = checked((int)pageSize.YDimension) / 100;
                    var area = length * width;
                    result = ParserConstants.PAPER_SIZES.ContainsKey(area) ? ParserConstants.PAPER_SIZES[area] : "Custom";
                }
                catch (OverflowException)
                {
                    _logger.Runtime.LogError(Vendor.XEROX, $"Page X or Y dimensions too big: {pageSize.XDimension}x{pageSize.YDimension}");
                }
            }

            return result;
        }

        // Print/Copy jobs will have the PageSet marked as such. Within the page set, we need the Bw, Color and the paper.T
        // This method extracts them out.
        private void ExtractPageParams(PageSet pageInfo,
                                       out int numBw,
                                       out int numCol,
                                       out string paperSize)
        {
            // Each count is read only when its Specified flag is set, and an unset or overflowing
            // count stays 0 without stopping the other count from being read. A missing MediaCol
            // leaves the size Unknown.
            numBw = 0;
            numCol = 0;
            paperSize = "Unknown";
            if (pageInfo.numOfBWImpressionsThisMediaSpecified)
            {
                try
                {
                    numBw = checked((int)pageInfo.numOfBWImpressionsThisMedia);
                }
                catch (OverflowException)
                {
                    _logger.Runtime.LogError(Vendor.XEROX, "Black/write impressions count for job too large: " + pageInfo.numOfBWImpressionsThisMedia);
                }
            }

            if (pageInfo.numOfColorImpressionsThisMediaSpecified)
            {
                try
                {
                    numCol = checked((int)pageInfo.numOfColorImpressionsThisMedia);
                }
                catch (OverflowException)
                {
                    _logger.Runtime.LogError(Vendor.XEROX, "Color impressions count for job too large: " + pageInfo.numOfColorImpressionsThisMedia);
                }
            }

            if (pageInfo.MediaCol != null)
            {
                paperSize = GetPaperSize(pageInfo.MediaCol.MediaSize);
            }

        }

        // Same as the above but for scan jobs. 
        private void ExtractPageParams_Scan(ScanPageSet pageInfo,
                                       out int numBw,
                                       out int numCol,
                                       out string paperSize)
        {
            // Reads image counts instead of impression counts, and ImageCol.ImageSize instead of
            // MediaCol.MediaSize, with the same defaults and overflow handling.
            numBw = 0;
            numCol = 0;
            paperSize = "Unknown";
            if (pageInfo.numOfBWImagesSpecified)
            {
                try
                {
                    numBw = checked((int)pageInfo.numOfBWImages);
                }
                catch (OverflowException)
                {
                    _logger.Runtime.LogError(Vendor.XEROX, "Black/write impressions count for scan job too large: " + pageInfo.numOfBWImages);
                }
            }

            if (pageInfo.numOfColorImagesSpecified)
            {
                try
                {
                    numCol = checked((int)pageInfo.numOfColorImages);
                }
                catch (OverflowException)
                {
                    _logger.Runtime.LogError(Vendor.XEROX, "Color impressions count for scan job too large: " + pageInfo.numOfColorImages);
                }
            }

            if (pageInfo.ImageCol != null)
            {
                paperSize = GetPaperSize(pageInfo.ImageCol.ImageSize);
            }

        }

        // Check if multi page job
        private bool CheckMultiPageJob(JobEstimationDetails jobEstimationDetails)
        {
            // A copy job is multi-page when it has more output sheets than copies: 1 copy and 4
            // sheets gives true, 3 copies and 3 sheets gives false. Only called when
            // CopyJobEstimation is non-null.
            bool result = false;

            if (Convert.ToInt32(jobEstimationDetails.CopyJobEstimation.Copies) < 
                (jobEstimationDetails.CopyJobEstimation.NumberOfOutputSheets))
            {
                result = true;
            }

            return result;
        }

        #endregion
    }
}
