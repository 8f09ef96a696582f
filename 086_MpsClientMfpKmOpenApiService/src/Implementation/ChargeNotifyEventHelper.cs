/*
 * Turns a device charge notification into MpsJob objects. Each job holds one Page per charged
 * side, plus page, sheet and copy totals derived from those pages. Each public Translate method
 * reads one section of the stored event (copy, print, scan or fax). It expands every document
 * entry into pages through an Add…Page helper, then totals them with the matching Set…JobCounts
 * helper. The plural copy and print methods build one job per entry; the singular methods merge
 * all entries into one job. Every public method catches and logs exceptions instead of throwing,
 * so on failure callers get empty or partly built jobs.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using ElteLix.Mps.Client.Mfp.Constants;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Exceptions;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.MfpHpAccessoriesCallbackService.Interfaces.DataObjects;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    /// <summary>
    /// Holds one charge event for its whole lifetime. The Translate methods only read it and start
    /// from a new MpsJob each time, so they can be called repeatedly and in any order without
    /// affecting each other.
    /// </summary>
    public class ChargeNotifyEventHelper : IChargeNotifyEventHelper
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// The notification being translated. Each Translate method reads the Request.Charge
        /// section for its job kind, and the count helpers' catch blocks read its IPAddress for
        /// their error logs. The null initializer is always replaced by the constructor.
        /// </summary>
        private readonly ChargeNotifyEventArgs _chargeNotifyEvent = null;

        /// <summary>
        /// Stores both arguments without checks. A null event or a missing charge section only
        /// shows up later as an exception inside a Translate method's try block, where it is logged
        /// and an empty or partly filled result is returned.
        /// </summary>
        public ChargeNotifyEventHelper(ILogProvider logger, ChargeNotifyEventArgs chargeNotifyEvent)
        {
            _logger = logger;
            _chargeNotifyEvent = chargeNotifyEvent;
        }

        /// <summary>
        /// Builds one job per document entry in the copy section, so entries with different side,
        /// size or colour attributes stay separate jobs. If any step throws, the loop stops and the
        /// jobs added so far are returned; the entry being processed is dropped. With no entries
        /// the result is an empty list.
        /// </summary>
        public List<IMpsJob> TranslateToBeaconCopyJobs()
        {
            List<IMpsJob> jobs = new List<IMpsJob>();
            try
            {
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] Documents.Capacity (Max counts): {_chargeNotifyEvent.Request.Charge.Copy.Documents.Capacity}");
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] Documents.Count  (number of different document types based on attributes): {_chargeNotifyEvent.Request.Charge.Copy.Documents.Count}");
                // docNum only labels the log lines. It counts from 0 here, while the single-job
                // methods count from 1.
                var docNum = 0;
                foreach (DocumentCharge chargeCopy in _chargeNotifyEvent.Request.Charge.Copy.Documents)
                {
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] docNum: {docNum} chargeCopy.PrintSide: {chargeCopy.PrintSide}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] docNum: {docNum} chargeCopy.Size: {chargeCopy.Size}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] docNum: {docNum} chargeCopy.Color: {chargeCopy.Color}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] docNum: {docNum} chargeCopy.DocumentCount (sheets with these attributes): {chargeCopy.DocumentCount}");
                    // A new job per entry keeps the pages and counts of one entry out of the next.
                    var cj = new MpsJob();
                    AddCopyOrPrintPage(chargeCopy, ref cj);
                    // Totals must come after all of the entry's pages are added, because
                    // SetCopyOrPrintJobCounts walks the page list and adds onto the job's
                    // counters.
                    SetCopyOrPrintJobCounts(ref cj);
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] cj.Duplex: {cj.Duplex}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] cj.PaperSize: {cj.PaperSize}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] cj.CopyJobCounts.PagesBW: {cj.JobCounts.PagesBW}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] cj.CopyJobCounts.PagesColor: {cj.JobCounts.PagesColor}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] cj.CopyJobCounts.Pages: {cj.JobCounts.Pages}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] cj.CopyJobCounts.Sheets: {cj.JobCounts.Sheets}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJobs] cj.CopyJobCounts.Copies: {cj.JobCounts.Copies}");
                    // SetCopyOrPrintJobCounts logs and swallows its own errors, so a job whose
                    // totalling failed is still added here.
                    jobs.Add(cj);
                    docNum++;
                }
            }
            catch (Exception caught)
            {
                _logger.Runtime.LogError(Vendor.Konica, caught, "Exception caught in [ChargeNotifyEventHelper.TranslateToBeaconCopyJobs]");
            }
            return jobs;
        }

        /// <summary>
        /// Merges every copy entry into one job: all pages go into the same MpsJob and are totalled
        /// once at the end. Unlike the print, scan and fax variants, totalling happens inside the
        /// try. An exception while reading entries therefore leaves the counts at their initial
        /// values instead of counting the pages added so far. The summary below the catch is
        /// written even on failure.
        /// </summary>
        public MpsJob TranslateToBeaconCopyJob()
        {
            var job = new MpsJob();
            try
            {
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] Documents.Capacity (Max counts): {_chargeNotifyEvent.Request.Charge.Copy.Documents.Capacity}");
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] Documents.Count  (number of different document types based on attributes): {_chargeNotifyEvent.Request.Charge.Copy.Documents.Count}");
                var docNum = 1;
                foreach (DocumentCharge chargeCopy in _chargeNotifyEvent.Request.Charge.Copy.Documents)
                {
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] docNum: {docNum} chargeCopy.PrintSide: {chargeCopy.PrintSide}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] docNum: {docNum} chargeCopy.Size: {chargeCopy.Size}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] docNum: {docNum} chargeCopy.Color: {chargeCopy.Color}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] docNum: {docNum} chargeCopy.DocumentCount (sheets with these attributes): {chargeCopy.DocumentCount}");
                    AddCopyOrPrintPage(chargeCopy, ref job);
                    docNum++;
                }
                // Runs once after the loop so the counters cover every entry. Calling it per entry
                // would count earlier pages again, since it walks the whole page list each time.
                SetCopyOrPrintJobCounts(ref job);
            }
            catch (Exception caught)
            {
                _logger.Runtime.LogError(Vendor.Konica, caught, "Exception caught in [ChargeNotifyEventHelper.TranslateToBeaconCopyJob]");
            }
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] cj.Duplex: {job.Duplex}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] cj.PaperSize: {job.PaperSize}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] cj.CopyJobCounts.PagesBW: {job.JobCounts.PagesBW}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] cj.CopyJobCounts.PagesColor: {job.JobCounts.PagesColor}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] cj.CopyJobCounts.Pages: {job.JobCounts.Pages}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] cj.CopyJobCounts.Sheets: {job.JobCounts.Sheets}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconCopyJob] cj.CopyJobCounts.Copies: {job.JobCounts.Copies}");
            return job;
        }

        /// <summary>
        /// Appends DocumentCount pages for one entry, all with the entry's size, side and colour
        /// codes. Plex is 1 for simplex and 2 for any other side value; Color is 4 for black and 3
        /// for any other colour, the codes the count helpers test. A two-sided sheet adds two
        /// pages, so 3 duplex sheets give 6 pages. A DocumentCount of zero or less adds nothing.
        /// </summary>
        private void AddCopyOrPrintPage(DocumentCharge chargeCopy, ref MpsJob job)
        {
            // Resolved once per entry rather than per sheet, since every sheet in an entry shares
            // the same size.
            var size = GetBeaconPageSize(chargeCopy.Size);
            // Only Simplex counts as one-sided; every other side value is treated as two-sided.
            var plex = chargeCopy.PrintSide == PrintSideType.Simplex ? 1 : 2;
            // Only Black maps to the black-and-white code 4; every other colour value becomes
            // colour code 3.
            var color = chargeCopy.Color == ChargeColorType.Black ? 4 : 3;
            for (var i = 0; i < chargeCopy.DocumentCount; i++)
            {
                var page = new Page
                {
                    Plex = plex,
                    Size = size,
                    Color = color
                };
                job.AddPage(page);
                // Tests the computed code rather than PrintSide, so it doubles pages for every
                // non-simplex side value.
                if (plex == 2)
                {
                    // 2-sided doc. Add extra page to simulate the back side of the sheet.
                    job.AddPage(page);
                }
            }
        }

        /// <summary>
        /// Derives a job's totals from its page list. Pages with Color 3 count as colour and all
        /// others as black-and-white, and Copies is fixed at 1. The counters are incremented onto
        /// their current values, so calling this twice on one job would count its pages twice.
        /// </summary>
        private void SetCopyOrPrintJobCounts(ref MpsJob job)
        {
            try
            {
                foreach (var page in job.ListOfPages)
                {
                    // Overwritten on every page, so a job that mixes sizes reports the size of its
                    // last page.
                    job.PaperSize = page.Size;
                    if (page.Plex == 2)
                    {
                        // Set if any page is two-sided and never cleared here, so one duplex page
                        // marks the whole job as duplex.
                        job.Duplex = true;
                    }
                    job.JobCounts.Pages++;
                    if (page.Color == 3)
                    {
                        job.JobCounts.PagesColor++;
                    }
                    else
                    {
                        job.JobCounts.PagesBW++;
                    }
                }
                // Rebuilds Pages from the two colour counters, so Pages always equals PagesColor
                // plus PagesBW after this line.
                job.JobCounts.Pages = job.JobCounts.PagesColor + job.JobCounts.PagesBW;

                if (job.Duplex)
                {
                    // Two pages per sheet, rounding up: 5 pages give 2 + 1 = 3 sheets, and 6 pages
                    // give 3. The whole job is counted this way once any page is two-sided, so 2
                    // simplex pages plus one duplex sheet (2 pages) make 4 pages and 2 sheets.
                    job.JobCounts.Sheets = job.JobCounts.Pages % 2 == 0 ? job.JobCounts.Pages / 2 : (job.JobCounts.Pages / 2) + 1;
                }
                else
                {
                    // With no two-sided page, each page is its own sheet, so 4 pages give 4
                    // sheets.
                    job.JobCounts.Sheets = job.JobCounts.Pages;
                }

                // Pages already include every sheet of every entry, so the job is reported as a
                // single copy with no multiplier.
                job.JobCounts.Copies = 1;
            }
            catch (Exception caught)
            {
                // Logs the error with the device address and swallows it, leaving whatever counts
                // were reached before the failure.
                _logger.Runtime.LogError(Vendor.Konica, caught, $"Exception caught in [ChargeNotifyEventHelper.SetCopyJobCounts] Device IPAddress: {_chargeNotifyEvent.IPAddress}");
            }
        }

        /// <summary>
        /// Merges every scan entry into one job. For example, entries of 3 black and 2 colour
        /// sheets give 5 pages: PagesBW 3, PagesColor 2, 5 sheets, 1 copy. Totalling runs after the
        /// catch, so pages added before a failure are still counted. A failure before any page
        /// gives an empty job with zero pages and Copies 1.
        /// </summary>
        public MpsJob TranslateToBeaconScanJob()
        {
            var job = new MpsJob();
            try
            {
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] Documents.Capacity (Max Counts): {_chargeNotifyEvent.Request.Charge.Scan.Documents.Capacity}");
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] Documents.Count (number of different document types based on attributes): {_chargeNotifyEvent.Request.Charge.Scan.Documents.Count}");
                // The section-wide DocumentCount is only logged; the pages come from the per-entry
                // counts in the loop.
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] DocumentCount (sheets in the ADF): {_chargeNotifyEvent.Request.Charge.Scan.DocumentCount}");
                var docNum = 1;
                foreach (PushScanDocumentCharge chargeScan in _chargeNotifyEvent.Request.Charge.Scan.Documents)
                {
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] docNum: {docNum} chargeScan.PushScan: {chargeScan.PushScan}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] docNum: {docNum} chargePrint.ID: {chargeScan.ID}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] docNum: {docNum} chargePrint.Color: {chargeScan.Color}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] docNum: {docNum} chargePrint.DocumentCount (sheets with these attributes): {chargeScan.DocumentCount}");
                    // All entries add pages to the same job, so pages keep the order of the
                    // entries.
                    AddScanPage(chargeScan, ref job);
                    docNum++;
                }
            }
            catch (Exception caught)
            {
                _logger.Runtime.LogError(Vendor.Konica, caught, "Exception caught in [ChargeNotifyEventHelper.TranslateToBeaconScanJob]");
            }
            // Called after the catch rather than inside the try, so a partial scan is still
            // totalled.
            SetScanJobCounts(ref job);
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] job.Duplex: {job.Duplex}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] job.PaperSize: {job.PaperSize}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] job.ScanJobCounts.PagesBW: {job.JobCounts.PagesBW}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] job.ScanJobCounts.PagesColor: {job.JobCounts.PagesColor}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] job.ScanJobCounts.Pages: {job.JobCounts.Pages}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] job.ScanJobCounts.Sheets: {job.JobCounts.Sheets}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconScanJob] job.ScanJobCounts.Copies: {job.JobCounts.Copies}");
            return job;
        }

        /// <summary>
        /// Appends one page per scanned sheet, with Color 4 for black and 3 for any other scan
        /// colour. A count of zero or less adds no pages.
        /// </summary>
        private void AddScanPage(ScanDocumentCharge chargeScan, ref MpsJob job)
        {
            var color = chargeScan.Color == ScanChargeColorType.Black ? 4 : 3;
            for (var i = 0; i < chargeScan.DocumentCount; i++)
            {
                // Scan doesn't provide paper size or duplex info. Defaults: "letter" and 1-sided.
                var page = new Page
                {
                    Plex = 1,
                    Size = "Letter",
                    Color = color
                };
                job.AddPage(page);
            }
        }

        /// <summary>
        /// Same totalling as the copy and print helper, with two differences. PaperSize takes the
        /// first page's size and keeps it. Sheets always equals Pages, because scan pages are
        /// counted one per sheet.
        /// </summary>
        private void SetScanJobCounts(ref MpsJob job)
        {
            try
            {
                foreach (var page in job.ListOfPages)
                {
                    if (string.IsNullOrEmpty(job.PaperSize))
                    {
                        // Scan doesn't provide paper size or duplex info. Defaults: "letter" and 1-sided.
                        job.PaperSize = page.Size;
                    }
                    // Pages from AddScanPage always have Plex 1, so this branch is not taken for
                    // scan jobs built here.
                    if (page.Plex == 2)
                    {
                        job.Duplex = true;
                    }
                    // This running count is replaced below by the sum of the colour and
                    // black-and-white counters.
                    job.JobCounts.Pages++;
                    if (page.Color == 3)
                    {
                        job.JobCounts.PagesColor++;
                    }
                    else
                    {
                        job.JobCounts.PagesBW++;
                    }
                }
                job.JobCounts.Pages = job.JobCounts.PagesColor + job.JobCounts.PagesBW;
                // No halving for duplex here: each page counts as one sheet even if Duplex were
                // set.
                job.JobCounts.Sheets = job.JobCounts.Pages;
                job.JobCounts.Copies = 1;
            }
            catch (Exception caught)
            {
                // Logs with the device address and swallows the error, leaving the counts reached
                // so far.
                _logger.Runtime.LogError(Vendor.Konica, caught, $"Exception caught in [ChargeNotifyEventHelper.SetScanJobCounts] Device IPAddress: {_chargeNotifyEvent.IPAddress}");
            }
        }

        /// <summary>
        /// Builds one job per print entry, the same way TranslateToBeaconCopyJobs does but reading
        /// the Print section. An exception stops the loop; jobs completed so far are returned and
        /// the failing entry is dropped.
        /// </summary>
        public List<IMpsJob> TranslateToBeaconPrintJobs()
        {
            var jobs = new List<IMpsJob>();
            try
            {
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] Documents.Capacity (Max counts): {_chargeNotifyEvent.Request.Charge.Copy.Documents.Capacity}");
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] Documents.Count  (number of different document types based on attributes): {_chargeNotifyEvent.Request.Charge.Copy.Documents.Count}");
                var docNum = 0;
                // Each print entry becomes its own job, so entries with different attributes stay
                // separate.
                foreach (DocumentCharge chargeCopy in _chargeNotifyEvent.Request.Charge.Print.Documents)
                {
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] docNum: {docNum} chargeCopy.PrintSide: {chargeCopy.PrintSide}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] docNum: {docNum} chargeCopy.Size: {chargeCopy.Size}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] docNum: {docNum} chargeCopy.Color: {chargeCopy.Color}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] docNum: {docNum} chargeCopy.DocumentCount (sheets with these attributes): {chargeCopy.DocumentCount}");
                    var cj = new MpsJob();
                    AddCopyOrPrintPage(chargeCopy, ref cj);
                    // Totalled right after its own pages, so each job's counts cover only that
                    // entry.
                    SetCopyOrPrintJobCounts(ref cj);
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] cj.Duplex: {cj.Duplex}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] cj.PaperSize: {cj.PaperSize}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] cj.CopyJobCounts.PagesBW: {cj.JobCounts.PagesBW}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] cj.CopyJobCounts.PagesColor: {cj.JobCounts.PagesColor}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] cj.CopyJobCounts.Pages: {cj.JobCounts.Pages}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] cj.CopyJobCounts.Sheets: {cj.JobCounts.Sheets}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJobs] cj.CopyJobCounts.Copies: {cj.JobCounts.Copies}");
                    jobs.Add(cj);
                    docNum++;
                }
            }
            catch (Exception caught)
            {
                _logger.Runtime.LogError(Vendor.Konica, caught, "Exception caught in [ChargeNotifyEventHelper.TranslateToBeaconPrintJobs]");
            }
            return jobs;
        }

        /// <summary>
        /// Merges every print entry into one job. As with scan and fax, totals are computed after
        /// the catch, so pages added before a failure are still counted.
        /// </summary>
        public MpsJob TranslateToBeaconPrintJob()
        {
            var job = new MpsJob();
            try
            {
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] Documents.Capacity: {_chargeNotifyEvent.Request.Charge.Print.Documents.Capacity}");
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] Documents.Count (number of different document types based on attributes): {_chargeNotifyEvent.Request.Charge.Print.Documents.Count}");
                var docNum = 1;
                foreach (DocumentCharge chargePrint in _chargeNotifyEvent.Request.Charge.Print.Documents)
                {
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] docNum: {docNum} chargePrint.PrintSide: {chargePrint.PrintSide}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] docNum: {docNum} chargePrint.Size: {chargePrint.Size}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] docNum: {docNum} chargePrint.Color: {chargePrint.Color}");
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] docNum: {docNum} chargePrint.DocumentCount (sheets with these attributes) {chargePrint.DocumentCount}");
                    // Pages from all entries go into one job. Sizes and sides may differ between
                    // entries, so the job's PaperSize and Duplex come from the totalling rules.
                    AddCopyOrPrintPage(chargePrint, ref job);
                    docNum++;
                }
            }
            catch (Exception caught)
            {
                _logger.Runtime.LogError(Vendor.Konica, caught, "Exception caught in [ChargeNotifyEventHelper.TranslateToBeaconPrintJob]");
            }
            // For example, a simplex black entry of 2 sheets and a duplex colour entry of 1 sheet
            // give 4 pages (2 BW, 2 colour), Duplex true and 2 sheets.
            SetCopyOrPrintJobCounts(ref job);
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] cj.Duplex: {job.Duplex}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] cj.PaperSize: {job.PaperSize}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] cj.CopyJobCounts.PagesBW: {job.JobCounts.PagesBW}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] cj.CopyJobCounts.PagesColor: {job.JobCounts.PagesColor}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] cj.CopyJobCounts.Pages: {job.JobCounts.Pages}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] cj.CopyJobCounts.Sheets: {job.JobCounts.Sheets}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconPrintJob] cj.CopyJobCounts.Copies: {job.JobCounts.Copies}");
            return job;
        }

        /// <summary>
        /// Merges every fax entry into one job whose pages are all one-sided, black-and-white
        /// Letter. For example, entries of 3 and 2 sheets give 5 pages: PagesBW 5, PagesColor 0, 5
        /// sheets, 1 copy.
        /// </summary>
        public MpsJob TranslateToBeaconFaxJob()
        {
            var job = new MpsJob();
            try
            {
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] Documents.Capacity (max Count): {_chargeNotifyEvent.Request.Charge.Fax.Documents.Capacity}");
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] Documents.Count (number of different document types based on attributes): {_chargeNotifyEvent.Request.Charge.Fax.Documents.Count}");
                // The phone number is only logged and is not stored in the job.
                _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] Documents.PhoneNumber: {_chargeNotifyEvent.Request.Charge.Fax.PhoneNumber}");
                var docNum = 1;
                foreach (FaxDocumentCharge chargeFax in _chargeNotifyEvent.Request.Charge.Fax.Documents)
                {
                    _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] docNum: {docNum} chargeFax.DocumentCount: {chargeFax.DocumentCount}");
                    AddFaxPage(chargeFax, ref job);
                    docNum++;
                }
            }
            catch (Exception caught)
            {
                _logger.Runtime.LogError(Vendor.Konica, caught, "Exception caught in [ChargeNotifyEventHelper.TranslateToBeaconFaxJob]");
            }
            // Called after the catch, so pages added before a failure are still totalled.
            SetFaxJobCounts(ref job);
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] cj.Duplex: {job.Duplex}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] cj.PaperSize: {job.PaperSize}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] cj.CopyJobCounts.PagesBW: {job.JobCounts.PagesBW}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] cj.CopyJobCounts.PagesColor: {job.JobCounts.PagesColor}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] cj.CopyJobCounts.Pages: {job.JobCounts.Pages}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] cj.CopyJobCounts.Sheets: {job.JobCounts.Sheets}");
            _logger.Runtime.LogVerbose(Vendor.Konica, $"[ChargeNotifyEventHelper.TranslateToBeaconFaxJob] cj.CopyJobCounts.Copies: {job.JobCounts.Copies}");
            return job;
        }

        /// <summary>
        /// Appends one page per fax sheet, using the same size, side and colour for every entry.
        /// </summary>
        private void AddFaxPage(FaxDocumentCharge chargeFax, ref MpsJob job)
        {
            var size = "Letter"; // Fax no paper size consideration. Assume Letter Size & Simplex.
            var plex = 1;
            // 4 is the black-and-white code the count helpers test, so fax pages never add to
            // PagesColor.
            var color = 4;
            for (var i = 0; i < chargeFax.DocumentCount; i++)
            {
                var page = new Page
                {
                    Plex = plex,
                    Size = size,
                    Color = color
                };
                job.AddPage(page);
            }
        }

        /// <summary>
        /// Same totalling as SetScanJobCounts: PaperSize comes from the first page, Sheets equals
        /// Pages and Copies is 1.
        /// </summary>
        private void SetFaxJobCounts(ref MpsJob job)
        {
            try
            {
                foreach (var page in job.ListOfPages)
                {
                    // Sets PaperSize only while it is empty, so the first page's size is kept for
                    // the whole job.
                    if (string.IsNullOrEmpty(job.PaperSize))
                    {
                        job.PaperSize = page.Size;
                    }
                    if (page.Plex == 2)
                    {
                        job.Duplex = true;
                    }
                    job.JobCounts.Pages++;
                    if (page.Color == 3)
                    {
                        job.JobCounts.PagesColor++;
                    }
                    else
                    {
                        job.JobCounts.PagesBW++;
                    }
                }
                job.JobCounts.Pages = job.JobCounts.PagesColor + job.JobCounts.PagesBW;
                // Every fax page counts as its own sheet, with no duplex halving.
                job.JobCounts.Sheets = job.JobCounts.Pages;
                job.JobCounts.Copies = 1;
            }
            catch (Exception caught)
            {
                _logger.Runtime.LogError(Vendor.Konica, caught, $"Exception caught in [ChargeNotifyEventHelper.SetFaxJobCounts] Device IPAddress: {_chargeNotifyEvent.IPAddress}");
            }
        }

        /// <summary>
        /// Maps the device's paper size value to a size label by its raw integer, with several
        /// values sharing each label. For example, 1 gives "Custom", and 260, 8452 and 16644 all
        /// give "A4". Any value not listed is logged as an error and reported as "Letter", so the
        /// method always returns a non-null label.
        /// </summary>
        private string GetBeaconPageSize(PaperSizeType pst)
        {
            string size;
            // Casting to int lets the cases list raw values, so a value matches whether or not the
            // enum has a name for it.
            switch ((int)pst)
            {
                case 259:
                case 8451:
                case 16643:
                    size = "A3";
                    break;
                case 1:
                    size = "Custom";
                    break;
                case 2:
                case 1285:
                case 1539:
                case 1540:
                case 1542:
                case 1545:
                case 1548:
                case 1549:
                case 1551:
                case 1556:
                case 1557:
                case 1558:
                case 2051:
                case 2052:
                case 2307:
                case 2323:
                case 2562:
                case 2564:
                case 2578:
                case 2579:
                case 2580:
                case 2592:
                case 2593:
                case 2594:
                case 2595:
                case 2596:
                case 2597:
                case 2826:
                case 3074:
                case 3121:
                case 3587:
                case 3602:
                case 9477:
                case 9731:
                case 9732:
                case 9734:
                case 9737:
                case 9740:
                case 9741:
                case 9743:
                case 9748:
                case 9749:
                case 9750:
                case 10243:
                case 10244:
                case 10499:
                case 10515:
                case 10754:
                case 10756:
                case 10770:
                case 10771:
                case 10772:
                case 10784:
                case 10785:
                case 10786:
                case 10787:
                case 10788:
                case 10789:
                case 11018:
                case 11266:
                case 11313:
                case 11779:
                case 11794:
                case 17669:
                case 17923:
                case 17924:
                case 17926:
                case 17929:
                case 17932:
                case 17933:
                case 17935:
                case 17940:
                case 17941:
                case 17942:
                case 18435:
                case 18436:
                case 18691:
                case 18707:
                case 18946:
                case 18948:
                case 18962:
                case 18963:
                case 18964:
                case 18976:
                case 18977:
                case 18978:
                case 18979:
                case 18980:
                case 18981:
                case 19210:
                case 19458:
                case 19505:
                case 19971:
                case 19986:
                    size = "Letter";
                    break;
                case 260:
                case 8452:
                case 16644:
                    size = "A4";
                    break;
                case 261:
                case 8453:
                case 16645:
                    size = "A5";
                    break;
                case 262:
                case 8454:
                case 16646:
                    size = "A6";
                    break;

                case 516:
                case 8708:
                case 16900:
                    size = "B4";
                    break;
                case 517:
                case 8709:
                case 16901:
                    size = "B5";
                    break;
                case 518:
                case 8710:
                case 16902:
                    size = "B6";
                    break;

                case 772:
                case 8964:
                case 17156:
                    size = "ISOB4";
                    break;
                case 773:
                case 8965:
                case 17157:
                    size = "ISOB5";
                    break;
                case 774:
                case 8966:
                case 17158:
                    size = "ISOB6";
                    break;

                case 1029:
                case 9221:
                case 17413:
                    size = "C5";
                    break;
                case 1559:
                case 9751:
                case 17943:
                    size = "Executive";
                    break;
                case 1541:
                case 9733:
                case 17925:
                    size = "Ledger";
                    break;
                case 1547:
                case 9739:
                case 17931:
                    size = "Legal";
                    break;

                case 1553:
                case 1554:
                case 9745:
                case 9746:
                case 17937:
                case 17938:
                    size = "F4";
                    break;
                case 3073:
                case 11265:
                case 19457:
                    size = "Monarch";
                    break;
                case 1560:
                case 9752:
                case 17944:
                    size = "Statement";
                    break;

                // Unlisted values do not throw. The error log is the only sign that the size was
                // unknown, and the page is still counted as Letter.
                default:
                    _logger.Runtime.LogError(Vendor.Konica, $"[ChargeNotifyEventHelper.GetBeaconPageSize] Unable to determine paper size {pst}, defaulting to letter");
                    size = "Letter";
                    break;
            }
            return size;
        }
    }
}
