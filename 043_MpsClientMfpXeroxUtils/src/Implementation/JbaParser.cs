/*
 * Turns a Xerox job-accounting text dump into a list of XeroxJobEvent objects, one per accepted
 * job. ParseJbaRecord reads the text line by line and gathers key=value pairs into one reused
 * dictionary until a quoted header line starts the next record. Each finished dictionary goes to
 * ProcessJobParams, which checks the required fields and the completion state, picks a builder by
 * job type, and then sets the job name, type and account GUID on the result. Block builders turn
 * sheet or page counts into one PageEvent per unit, and filtered jobs become events with an empty
 * page list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Xerox.Utils.Parsers;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using System.IO;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class JbaParser : IJbaParser
    {
        /// <summary>
        /// Splits each parameter line into key and value at the first occurrence only, so values
        /// that themselves contain '=' stay whole.
        /// </summary>
        private const string FIELD_ASSIGN = "=";

        //Jba job types
        private const string JBA_MEDIA_BLOCK = "jba-media-block-";
        /// <summary>
        /// Substring matched with Contains against parameter keys, so every numbered image block of
        /// a job is picked up.
        /// </summary>
        private const string JBA_IMAGE_BLOCK = "jba-image-block-";
        private const string JBA_JOB_TIMESTAMP = "completion-time";
        private const string JBA_DUPLEX_COUNT = "jba-total-duplex-sheets";
        private const string JBA_JOB_ID = "job-identifier";
        private const string JBA_JOB_TYPE = "job-type";
        private const string JBA_JOB_NAME = "job-name";
        private const string COPY_JOB = "copy";
        private const string SCAN_JOB = "scan";
        private const string NATIVE_SCAN_JOB = "scan-to-multiple";
        private const string JBA_JOB_TYPE_DETAIL = "jobtype-detail";
        private const string JBA_JOB_TYPE_DETAIL_STORE = "store";
        private const string SCAN_TO_EMAIL_JOB = "scan-to-email";
        private const string PRINT_JOB = "print";
        private const string PRINT_FILE_JOB = "print-files";
        private const string PRINT_SECURE_JOB = "secure-print";
        /// <summary>
        /// Key that can occur many times per record; its value carries the real key before the
        /// first comma, which is how XRX_ACCTID and XRX_USERID end up in the dictionary.
        /// </summary>
        private const string JBA_ACCOUNTING_INFORMATION = "accounting-information-avp";

        //Job completion states
        private const string JBA_COMPLETED_STATE = "jba-completed-reasons";
        private const string JOB_COMPLETED = "completed";
        private const string JOB_DELETED = "deleted";
        private const string JOB_TERMINATED = "terminated";
        private const string JBA_JOB_OWNER = "job-owner";
        private const string JBA_JOB_OWNER_UNKNOWN = "unknown";
        private const string JBA_JOB_OWNER_ADMIN = "administrator";
        private const string JBA_JOB_OWNER_SYS_USR = "system user";
        /// <summary>
        /// Prefix match, so numbered keys such as smtp-recipient1 and smtp-recipient2 are dropped
        /// as well.
        /// </summary>
        private const string JBA_EMAIL_RECIPIENT = "smtp-recipient";
        private const string JBA_SYSTEM_JOB_ID = "system-job-identifier";
        private const string JBA_ACCT_ID = "XRX_ACCTID";
        private const string JBA_SYSTEM_JOB_TYPE = "system-job-type";

        private ILogProvider _logger = null;

        /// <summary>
        /// The logger is used on every path, including the early return for empty input, so it must
        /// not be null.
        /// </summary>
        public JbaParser(ILogProvider logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Returns an empty list rather than null when nothing parses; any exception inside the
        /// read loop is logged and the jobs collected up to that point are still returned.
        /// </summary>
        public List<XeroxJobEvent> ParseJbaRecord(string jbaRecord) {

            var jobEvents = new List<XeroxJobEvent>();

            _logger.Runtime.Log(Vendor.XEROX, "Jba record: " + jbaRecord);

            //process the Job Record output
            if (jbaRecord == string.Empty)
            {
                _logger.Runtime.Log(Vendor.XEROX, "Jba record is empty");
                return jobEvents;
            }

            // The empty-string check above ensures the first ReadLine returns a non-null line,
            // which the do/while loop relies on before its first null test.
            var jbaStream = new StringReader(jbaRecord);
            var jobParams = new Dictionary<string, string>();
            try
            {
                string line = jbaStream.ReadLine();

                do
                {
                    // A line that starts with a quoted text containing a colon and digits, then a
                    // closing quote, opens a new record; the previous record's parameters are
                    // flushed before the dictionary is cleared.
                    if (Regex.IsMatch(line, "^\\\".*:\\d*\\\""))
                    {
                        // Nothing is flushed for the header before the first record, because the
                        // dictionary is still empty at that point.
                        if (jobParams.Count > 0)
                        {
                            //process
                            XeroxJobEvent jobEvent = ProcessJobParams(jobParams);
                            if (jobEvent != null)
                            {
                                jobEvents.Add(jobEvent);
                            }
                        }

                        //clear
                        jobParams.Clear();

                    }
                    else if (Regex.IsMatch(line, ".*" + FIELD_ASSIGN + ".*"))
                    {
                        //param
                        var keyPair = line.Split(FIELD_ASSIGN.ToCharArray(), 2);
                        var key = keyPair[0].Trim();
                        var value = keyPair[1].Trim();
                        // Example: accounting-information-avp = "XRX_ACCTID,1234" becomes key
                        // XRX_ACCTID with value 1234, giving each repeated entry its own distinct
                        // key.
                        if (key == JBA_ACCOUNTING_INFORMATION)
                        {
                            // remove repeated fields
                            var commaLocation = value.IndexOf(",");
                            if (commaLocation > -1)
                            {
                                key = value.Substring(0, commaLocation);
                                value = value.Substring(commaLocation + 1);
                            }
                        }
                        //filter out email recipient fields of kind smtp-recipient1
                        if (!key.StartsWith(JBA_EMAIL_RECIPIENT))
                        {
                            try
                            {
                                // Quotes are stripped only when the pair is stored, so the
                                // comparisons above still see the raw quoted text; a duplicate key
                                // throws, is logged, and the first value is kept.
                                jobParams.Add(StripQuotes(key), StripQuotes(value));
                            }
                            catch (Exception ex)
                            {
                                _logger.Runtime.Log(Vendor.XEROX, "Could not add job parameter " + key + ", " + value + ": " + ex.Message);
                            }
                        }
                    }

                    line = jbaStream.ReadLine();

                } while (line != null);

                //last line finished, end of jba file
                if (jobParams.Count > 0)
                {
                    XeroxJobEvent jobEvent = ProcessJobParams(jobParams);
                    if (jobEvent != null)
                    {
                        jobEvents.Add(jobEvent);
                    }

                }                
            }
            catch (Exception ex)
            {
                //something failed
                _logger.Runtime.LogError(Vendor.XEROX, ex, "Exception while tryin to parse Job data");
            }             
            finally
            {
                jbaStream.Close();
            }


            _logger.Runtime.Log(Vendor.XEROX, "Number of jobs parsed: " + jobEvents.Count);
            return jobEvents;
        }

        /// <summary>
        /// Returns null when a required field is missing, when the job type is not handled, or when
        /// a lookup inside the type branches throws; ignored jobs instead return an event with no
        /// pages.
        /// </summary>
        private XeroxJobEvent ProcessJobParams(Dictionary<string, string> jobParams)
        {
            XeroxJobEvent jobEvent = null;

            //determine job type and what to do
            //print & print files: ignore if job owner is administrator, an IPP user for AirPrint feature
            //or system user which is the result of a password change

            //some Jobs have job-owner unknown, but have job-identifier and job-name

            string jobId;
            string jobOwner;
            string accountId;
            string jobName;
            string jobtype;
            try
            {
                // All five fields are required for every job type; a record missing any of them is
                // dropped and only logged.
                jobId = jobParams[JBA_JOB_ID];
                jobOwner = jobParams[JBA_JOB_OWNER];
                accountId = jobParams[JBA_ACCT_ID];
                jobName = jobParams[JBA_JOB_NAME];
                jobtype = jobParams[JBA_JOB_TYPE];
            }
            catch (KeyNotFoundException ex)
            {
                _logger.Runtime.LogError(Vendor.XEROX, ex, "Error processing job. Message: " + ex.Message);
                return null;
            }
            string logmessage = "Processing job: " + jobId + " for job owner " + jobOwner;
            _logger.Runtime.Log(Vendor.XEROX, logmessage);
                       
            try
            {                                
                // System job id and type are optional and used only for logging, so they fall back
                // to placeholders.
                string systemJobId = jobParams.ContainsKey(JBA_SYSTEM_JOB_ID) ? jobParams[JBA_SYSTEM_JOB_ID] : "<Unknown system Job ID>";
                string systemJobType = jobParams.ContainsKey(JBA_SYSTEM_JOB_TYPE) ? jobParams[JBA_SYSTEM_JOB_TYPE] : "";
                _logger.Runtime.Log(Vendor.XEROX, "Jba job type " + (systemJobType != "" ? systemJobType : "<Unknown system Job Type>") + " with system ID " + systemJobId);

                // A missing completion-reasons key throws here, lands in the catch below and
                // leaves jobEvent null, so the job is dropped.
                string jobCompleteMessage = jobParams[JBA_COMPLETED_STATE];

                // Prefix match for completed, so any state text that starts with it counts;
                // deleted and terminated must match exactly.
                if (jobCompleteMessage.StartsWith(JOB_COMPLETED) || jobCompleteMessage.Equals(JOB_DELETED) || jobCompleteMessage.Equals(JOB_TERMINATED))
                {
                    switch (jobParams[JBA_JOB_TYPE])
                    {
                        case COPY_JOB:
                            // print shop
                            if (jobParams.ContainsKey(JBA_JOB_TYPE_DETAIL) && jobParams[JBA_JOB_TYPE_DETAIL] == JBA_JOB_TYPE_DETAIL_STORE)
                            {
                                if (jobCompleteMessage == JOB_DELETED)
                                {
                                    _logger.Runtime.Log(Vendor.XEROX, "job " + jobId + " of type " + jobParams[JBA_JOB_TYPE] + " with state " + jobParams[JBA_COMPLETED_STATE] + " and owner " + jobOwner + " was ignored");
                                    jobEvent = CreateIgnoredJob(jobParams);
                                }
                                else {
                                    jobEvent = CreateJobFromImageBlocks(jobParams, jobOwner);
                                }
                                
                            }
                            else {
                                // standard copy job
                                jobEvent = CreateJobFromMediaBlocks(jobParams, jobOwner);
                            }
                            break;                        
                        case SCAN_JOB:
                        case NATIVE_SCAN_JOB:
                            // Scan jobs are counted only on the completed state; deleted or
                            // terminated records are kept as empty events so that the same scan is
                            // not counted twice.
                            if (jobCompleteMessage == JOB_DELETED || jobCompleteMessage == JOB_TERMINATED)
                            {
                                //For a scan job the file is already deleted, as an "deleted", or "terminated" event happens after "completed".
                                _logger.Runtime.Log(Vendor.XEROX, "job " + jobId + " of type " + jobParams[JBA_JOB_TYPE] + " with state " + jobParams[JBA_COMPLETED_STATE] + " and owner " + jobOwner + " was ignored");
                                jobEvent = CreateIgnoredJob(jobParams);
                            }
                            else {
                                jobEvent = CreateJobFromImageBlocks(jobParams, jobOwner);
                            }
                            break;                        
                        case SCAN_TO_EMAIL_JOB:
                            // Scan-to-email ignores only deleted; a terminated scan-to-email is
                            // still counted from its image blocks.
                            if (jobCompleteMessage == JOB_DELETED)
                            {
                                _logger.Runtime.Log(Vendor.XEROX, "job " + jobId + " of type " + jobParams[JBA_JOB_TYPE] + " with state " + jobParams[JBA_COMPLETED_STATE] + " and owner " + jobOwner + " was ignored");
                                jobEvent = CreateIgnoredJob(jobParams);
                            }
                            else {
                                jobEvent = CreateJobFromImageBlocks(jobParams, jobOwner);
                            }                            
                            break;
                        case PRINT_JOB:
                        case PRINT_FILE_JOB:
                        case PRINT_SECURE_JOB:
                            // only use print job if a real user resulted the job
                            if(IsRecordablePrintJob(jobParams))
                            {
                                jobEvent = CreateJobFromMediaBlocks(jobParams, jobOwner);
                            }
                            else {
                                jobEvent = CreateIgnoredJob(jobParams);
                            }
                            break;
                        // Unknown job types leave jobEvent null, so they vanish from the result
                        // list instead of appearing as ignored events.
                        default:
                            //not a job type that we can process
                            break;                       
                    }                    
                }
                else {
                    // Job not completed
                    jobEvent = CreateIgnoredJob(jobParams);
                }
                
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.XEROX, ex,"Error processing job " + jobId + ". Message: " + ex.Message);
            }
            if (jobEvent == null)
            {
                return null;
            }
            // Ignored and counted events alike receive the job name and job type here, whenever
            // the builder did not set CopyJobData itself.
            if (jobEvent.CopyJobData == null)
            {
                jobEvent.CopyJobData = new CopyJobData()
                {
                    jobId = jobName,
                    jobType = jobtype
                };
            }
            Guid acctID;
            // An account id that is missing from the value text or is not a valid GUID becomes
            // Guid.Empty rather than failing the job.
            if (!Guid.TryParse(accountId, out acctID))
            {
                acctID = Guid.Empty;
            }
            jobEvent.acctID = acctID;
            return jobEvent;
        }

        /// <summary>
        /// Returns false for generic or IPP releaser user ids and for owners that are
        /// administrator, unknown or system user; those owner names are compared
        /// case-insensitively, the IppJobReleaser substring case-sensitively.
        /// </summary>
        private bool IsRecordablePrintJob(Dictionary<string, string> jobParams)
        {
            var jobOwner = jobParams[JBA_JOB_OWNER];
            var userID = jobParams["XRX_USERID"];
            if (userID.Contains("GenericUserId") || userID.Contains("IppJobReleaser") ||
                jobOwner.Contains("IppJobReleaser") || jobOwner.ToLower() == JBA_JOB_OWNER_ADMIN
                || jobOwner.ToLower() == JBA_JOB_OWNER_UNKNOWN || jobOwner.ToLower() == JBA_JOB_OWNER_SYS_USR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a job from print or copy media blocks with countType 0 and the given user on
        /// every page event; a job without media blocks yields an event with an empty page list.
        /// </summary>
        private XeroxJobEvent CreateJobFromMediaBlocks(Dictionary<string, string> jobParams, string username) {
            XeroxJobEvent jobEvent = new XeroxJobEvent();            
            jobEvent.PageEvents = new List<PageEvent>();

            //media-block attribute has information about which pages were successfully printed
            //Each media block is a combination of the paper used and it's result (how many sheets)

            var mediaBlocks = jobParams.Where(jobParam => jobParam.Key.Contains(JBA_MEDIA_BLOCK)).Select(jobParam => jobParam.Value);

            int totalDuplexSheets = 0;
            if (jobParams.ContainsKey(JBA_DUPLEX_COUNT))
            {
                Int32.TryParse(jobParams[JBA_DUPLEX_COUNT], out totalDuplexSheets);
            }

            // Duplex is decided once per job: any positive total-duplex-sheets value marks every
            // page event face2, and a missing or unparsable value leaves them all face1.
            bool isDuplex = (totalDuplexSheets > 0);

            foreach (var mediaBlock in mediaBlocks)
            {
                string paperType = "";
                string paperSize = "Unknown";
                int mediaCount = 0;
                int monoCount = 0;
                int colorCount = 0;
                //extract paper type and sheet count
                var blockFields = mediaBlock.Split(new char[] { ',' });
                if (blockFields.Length >= 4)
                {
                    paperType = blockFields[0];
                    paperSize = GetPaperSize(blockFields[2]);                    
                    Int32.TryParse(blockFields[3], out mediaCount); // operator prints, successfull printed, failures            
                    if (blockFields.Length >= 7)
                    {
                        Int32.TryParse(blockFields[5], out monoCount);
                        Int32.TryParse(blockFields[6], out colorCount);                                                
                    }
                }

                // production prints only have mono + color prints, no failures, 
                // creazte pageEvents out of them, so we can update the status, that printer printed it. Missing from evritro as MPS release needed. (for fusion we don't need it)                
                if (colorCount > 0) {
                    for (int copyCount = 0; copyCount < colorCount; copyCount++)
                    {
                        PageEvent pageEvent = new PageEvent();
                        pageEvent.colorMode = "color";
                        pageEvent.count = 1;
                        pageEvent.countType = 0;
                        pageEvent.duplexMode = isDuplex ? "face2" : "face1";
                        pageEvent.paperKind = paperType;
                        pageEvent.paperSize = paperSize;
                        pageEvent.sendTime = 0;
                        pageEvent.sendCount = 0;                        
                        pageEvent.userId = username;
                        jobEvent.PageEvents.Add(pageEvent);
                    }
                }

                // some jobs are only producing copies, even if they have colored input. So the printer assumes that all inputs are BW then, so we need to honor this, as that are the real customer costs.
                if (monoCount > 0)
                {
                    for (int copyCount = 0; copyCount < monoCount; copyCount++)
                    {
                        PageEvent pageEvent = new PageEvent();
                        pageEvent.colorMode = "monochrome";
                        pageEvent.count = 1;
                        pageEvent.countType = 0;
                        pageEvent.duplexMode = isDuplex ? "face2" : "face1";
                        pageEvent.paperKind = paperType;
                        pageEvent.paperSize = paperSize;
                        pageEvent.sendTime = 0;
                        pageEvent.sendCount = 0;                        
                        pageEvent.userId = username;
                        jobEvent.PageEvents.Add(pageEvent);
                    }
                }

            }
            

            return jobEvent;
        }

        /// <summary>
        /// Same pattern for scan pages with countType 1 and no paper kind; color events take the
        /// user from job-owner and mono events take the username argument, which callers here pass
        /// from that same field.
        /// </summary>
        private XeroxJobEvent CreateJobFromImageBlocks(Dictionary<string, string> jobParams, string username)
        {

            XeroxJobEvent jobEvent = new XeroxJobEvent();
            jobEvent.PageEvents = new List<PageEvent>();

            //image-block contains scanned page amounts

            var mediaBlocks = jobParams.Where(jobParam => jobParam.Key.Contains(JBA_IMAGE_BLOCK)).Select(jobParam => jobParam.Value);

            int totalDuplexSheets = 0;
            if (jobParams.ContainsKey(JBA_DUPLEX_COUNT))
            {
                Int32.TryParse(jobParams[JBA_DUPLEX_COUNT], out totalDuplexSheets);
            }

            bool isDuplex = (totalDuplexSheets > 0);            

            foreach (var mediaBlock in mediaBlocks)
            {                
                string paperSize = "Unknown";
                int pages = 0;
                int monoCount = 0;
                int colorCount = 0;
                //extract paper type and sheet count
                var blockFields = mediaBlock.Split(new char[] { ',' });
                // Field 0 is the size and field 1 the page count; with six or more fields the mono
                // and color counts come from fields 4 and 5.
                if (blockFields.Length >= 2)
                {
                    paperSize = GetPaperSize(blockFields[0]);
                    Int32.TryParse(blockFields[1], out pages); // scanned pages                    
                    
                    if (blockFields.Length >= 6)
                    {
                        Int32.TryParse(blockFields[4], out monoCount);
                        Int32.TryParse(blockFields[5], out colorCount);
                    }
                    else {
                        // Short blocks have no color split, so the mono count is taken as twice
                        // the page count; for example 3 pages give 6 monochrome events and no
                        // color events.
                        monoCount = 2 * pages;
                    }

                    string pageInfo = String.Format("paper size: {0}, total Sheets: {1}, mono pages: {2}, color pages: {3}", paperSize, pages, monoCount, colorCount);
                    _logger.Runtime.LogVerbose(Vendor.XEROX, pageInfo);

                }

                ///we need to distinct between color and BW for fusion, so we are using the page count for color and mono prints number to emulate the legacy ones.

                ///Color prints
                if (colorCount > 0)
                {
                    for (int copyCount = 0; copyCount < colorCount; copyCount++)
                    {
                        PageEvent pageEvent = new PageEvent();
                        pageEvent.colorMode = "color";
                        pageEvent.count = 1;
                        pageEvent.countType = 1;
                        pageEvent.duplexMode = isDuplex ? "face2" : "face1";
                        pageEvent.paperKind = "";
                        pageEvent.paperSize = paperSize;
                        pageEvent.sendTime = 0;
                        pageEvent.sendCount = 0;
                        pageEvent.userId = jobParams[JBA_JOB_OWNER];
                        jobEvent.PageEvents.Add(pageEvent);
                    }
                }

                

                //B/W prints (prefer this)
                if (monoCount > 0)
                {
                    for (int copyCount = 0; copyCount < monoCount; copyCount++)
                    {
                        PageEvent pageEvent = new PageEvent();
                        pageEvent.colorMode = "monochrome";
                        pageEvent.count = 1;
                        pageEvent.countType = 1;
                        pageEvent.duplexMode = isDuplex ? "face2" : "face1";
                        pageEvent.paperKind = "";
                        pageEvent.paperSize = paperSize;
                        pageEvent.sendTime = 0;
                        pageEvent.sendCount = 0;
                        pageEvent.userId = username;
                        jobEvent.PageEvents.Add(pageEvent);
                    }
                }
            }            

            return jobEvent;
        }

        /// <summary>
        /// The dictionary is not read; the empty page list is what marks the job as recorded but
        /// not counted.
        /// </summary>
        private XeroxJobEvent CreateIgnoredJob(Dictionary<string, string> jobParams)
        {
            //create empty job
            XeroxJobEvent jobEvent = new XeroxJobEvent();
            jobEvent.PageEvents = new List<PageEvent>();
            return jobEvent;
        }

        /// <summary>
        /// Example: 210X297 is lowercased, split on x, and 210 times 297 gives 62370, which is then
        /// looked up in PAPER_SIZES; unparsable parts become 0 and a product with no entry returns
        /// Custom.
        /// </summary>
        private static string GetPaperSize(string size) {

            var dim = size.ToLower().Split(new char[] { 'x' });
            var paperSize = 0;
            if (dim.Length >= 2)
            {
                int w;
                int h;
                Int32.TryParse(dim[0], out w);
                Int32.TryParse(dim[1], out h);
                paperSize = w * h;
            }

            if (!ParserConstants.PAPER_SIZES.ContainsKey(paperSize))
            {
                return "Custom";
            }

            return ParserConstants.PAPER_SIZES[paperSize];
        }

        /// <summary>
        /// Removes every double quote, not just the surrounding ones, and then trims whitespace.
        /// </summary>
        private static string StripQuotes(string s) {            
            return s.Replace("\"", "").Trim();
        }


    }


}
