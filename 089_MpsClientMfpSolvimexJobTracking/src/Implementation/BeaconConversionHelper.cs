/*
 * Converts a device job event into a copy, scan or fax-send job record with per-page details and
 * totals. Each public Translate method gets a fresh job from an injected factory, sets the asset
 * id, then runs two steps in a fixed order. The Add step turns every PageEvent into a SolvimexPage
 * using the two static lookup tables. The Set step then walks the resulting page list to fill
 * paper size, the duplex flag and the counts, so it must run second. Both steps catch and log any
 * exception instead of rethrowing, so a Translate call always returns a job, possibly with partial
 * pages or counts.
 */
using Mps.Client.Mfp.Solvimex.JobTracking.Implementation;
using Mps.Client.Mfp.Solvimex.JobTracking.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Collections.Generic;
using ILogger = ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider;
using Constants = ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Implementation
{
    /// <summary>
    /// The three job kinds share the same page conversion and page counting. They differ only in
    /// where Copies and Sheets come from when the event carries JobData.
    /// </summary>
    public class BeaconConversionHelper : IBeaconConversionHelper
    {
        /// <summary>
        /// Maps a device paper-size name to the reported size. Where both forms are listed, the
        /// rotated "-R" name maps to the same size as the plain one, e.g. "LETTER-R" to "Letter".
        /// Names with no standard size map to "Custom". Keys match case-sensitively, so "letter" is
        /// not found and falls back to CustomPageSize.
        /// </summary>
        private static Dictionary<string, string> pageSizingDict = new Dictionary<string, string>()
        {
            {"Undefined", "Custom"},
            {"Custom", "Custom"},
            {"A3", "A3"},
            {"A3-R", "A3"},
            {"A4", "A4"},
            {"A4-R", "A4"},
            {"A5", "A5"},
            {"A5-R", "A5"},
            {"A6", "A6"},
            {"A6-R", "A6"},
            {"B4", "B4"},
            {"B4-R", "B4"},
            {"B5", "B5"},
            {"B5-R", "B5"},
            {"COMPUTER", "Custom"},
            {"COMPUTER-R", "Custom"},
            {"FOLIO", "Custom"},
            {"FOLIO-R", "Custom"},
            {"LEDGER", "Ledger"},
            {"LEDGER-R", "Ledger"},
            {"LEGAL", "Legal"},
            {"LEGAL-R", "Legal"},
            {"13inchLEGAL", "Legal"},
            {"13inchLEGAL-R", "Legal"},
            {"LETTER", "Letter"},
            {"LETTER-R", "Letter"},
            {"STATEMENT", "Statement"},
            {"STATEMENT-R", "Statement"},
            {"8.5SQ", "Custom"},
            {"8K", "Custom"},
            {"8K-R", "Custom"},
            {"16K", "Custom"},
            {"Postcard", "Custom"},
            {"Postcard-R", "Custom"},
            {"SRA3-R", "Custom"},
            {"A3Wide-R", "Custom"},
            {"LEDGERWide-R", "Custom"},
            {"320x460mm-R", "Custom"},
            {"13x19inch-R", "Custom"},
            {"EnvelopeLarge", "Custom"}
        };

        /// <summary>
        /// Fallback for a blank or unlisted PaperSize; it is the same value the table gives for
        /// "Undefined".
        /// </summary>
        private const string CustomPageSize = "Custom"; 

        /// <summary>
        /// One table serves both colour and duplex lookups: 2 and 1 match SolvimexPage.DUPLEX and
        /// SIMPLEX, 3 and 4 match COLOR and MONO. Book and Tablet count as duplex; every grayscale
        /// mode counts as mono and every colour mode as colour.
        /// </summary>
        private static Dictionary<string, int> colorPlexDict = new Dictionary<string, int>()
        {
            {"Duplex", 2},
            {"Book", 2},
            {"Tablet", 2},
            {"Simplex", 1},
            {"Monochrome", 4},
            {"GrayScale4bit", 4},
            {"GrayScale8bit", 4},
            {"TwinColor", 3},
            {"FullColor", 3},
            {"AutoColor", 3} 
        };

        /// <summary>
        /// Runtime logger used for progress lines and for the exceptions that every Add and Set
        /// step swallows.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Each Translate call and each page event sets fields on the object a factory returns, so
        /// a factory that handed back a shared instance would mix data between jobs or pages.
        /// </summary>
        private Func<SolvimexScanJob> _solvimexScanJobFactory;
        private Func<SolvimexCopyJob> _solvimexCopyJobFactory;
        private Func<SolvimexFaxSendJob> _solvimexFaxSendJobFactory;
        private Func<SolvimexPage> _solvimexPageFactory;

        /// <summary>
        /// Only stores the factories; no job or page object exists until a Translate method runs.
        /// </summary>
        public BeaconConversionHelper(ILogger logger, Func<SolvimexScanJob> solvimexScanJob, 
            Func<SolvimexCopyJob> solvimexCopyJob, Func<SolvimexFaxSendJob> solvimexFaxSendJob, 
            Func<SolvimexPage> solvimexPage)
        {
            _logger = logger;
            _solvimexScanJobFactory = solvimexScanJob;
            _solvimexCopyJobFactory = solvimexCopyJob;
            _solvimexFaxSendJobFactory = solvimexFaxSendJob;
            _solvimexPageFactory = solvimexPage;
        }

        //Copy Methods
        public SolvimexCopyJob TranslateToBeaconCopyJob(Guid assetId, SolvimexJobEvent jobEvent)
        {
            var copyJob = _solvimexCopyJobFactory();
            copyJob.AssetId = assetId;
            // Pages must be added before counts are set, because SetCopyJobCounts derives every
            // page total from ListOfPages.
            AddCopyPagesEx(jobEvent, ref copyJob); 
            SetCopyJobCounts(ref copyJob, jobEvent);

            // Returned even if either step failed, since both steps catch their own exceptions.
            return copyJob;
        }

        private void SetCopyJobCounts(ref SolvimexCopyJob copyJob, SolvimexJobEvent jobEvent)
        {
            var funcName = "BeaconConversionHelper.SetCopyJobCounts";
            try
            {
                // A single pass sets three things: the first page's size becomes the job size, any
                // duplex page makes the whole job duplex, and each page adds one to Pages and one
                // to either PagesColor or PagesBW.
                foreach (var page in copyJob.ListOfPages)
                {
                    // PaperSize starts as String.Empty on a new job, so only the first page sets
                    // it; later pages with other sizes are not reflected.
                    if (string.IsNullOrEmpty(copyJob.PaperSize))
                    {
                        copyJob.PaperSize = page.Size;
                    }
                    if (page.Plex == 2)
                    {
                        copyJob.Duplex = true;
                    }
                    copyJob.CopyJobCounts.Pages++;
                    // Only COLOR (3) counts as colour. MONO and any other value count as black and
                    // white, including 2, which a ColorMode of "Duplex" yields from the shared
                    // table.
                    if (page.Color == 3)
                    {
                        copyJob.CopyJobCounts.PagesColor++;
                    }
                    else
                    {
                        copyJob.CopyJobCounts.PagesBW++;
                    }
                }
                // get copy job only data from jobData
                if (jobEvent.JobData != null)
                {
                    // With job data, the device's printed copies and total sheets are used as
                    // reported. If Data or PrintingInfo is null, the read throws before either
                    // assignment, the catch logs it, and only the page totals above are set.
                    copyJob.CopyJobCounts.Copies = jobEvent.JobData.Data.PrintingInfo.PrintedCopies;
                    copyJob.CopyJobCounts.Sheets = jobEvent.JobData.Data.PrintingInfo.TotalSheets;
                }
                else
                {
                    // Without job data the job counts as one copy, with one sheet per page when
                    // simplex.
                    copyJob.CopyJobCounts.Copies = 1;
                    copyJob.CopyJobCounts.Sheets = copyJob.CopyJobCounts.Pages;
                    if (copyJob.Duplex)
                    {
                        // Duplex sheets round up: 5 pages gives 5 / 2 = 2, plus 1 for the odd
                        // page, so 3 sheets, while 4 pages gives 2.
                        var sheetCount = copyJob.CopyJobCounts.Pages / 2;
                        if (copyJob.CopyJobCounts.Pages % 2 == 1)
                        {
                            sheetCount++;
                        }
                        copyJob.CopyJobCounts.Sheets = sheetCount;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, ex, $"Exception caught in [{funcName}]");
            }
        }

        private void AddCopyPagesEx(SolvimexJobEvent jobEvent, ref SolvimexCopyJob copyJob)
        {
            var funcName = "BeaconConversionHelper.AddCopyPagesEx";
            try
            {
                // A null PageEvents throws here; the catch logs it and the job gets no pages.
                _logger.Runtime.Log(Constants.Vendor.Solvimex, $"jobEvent.PageEvents size:{jobEvent.PageEvents.Count}");
                // Each page event becomes exactly one page; the event's Count is only logged and
                // does not multiply the page.
                foreach (var pageEvent in jobEvent.PageEvents)
                {
                    _logger.Runtime.Log(Constants.Vendor.Solvimex, $@" countType:{pageEvent.CountType} count:{pageEvent.Count} count:{pageEvent.DuplexMode}");
                    //transfrom to beacon speak
                    var size = !string.IsNullOrWhiteSpace(pageEvent.PaperSize) && pageSizingDict.ContainsKey(pageEvent.PaperSize)
                        ? pageSizingDict[pageEvent.PaperSize]
                        : CustomPageSize;
                    // Colour and plex both read colorPlexDict. A blank or unlisted ColorMode gives
                    // MONO and a blank or unlisted DuplexMode gives SIMPLEX. For example,
                    // "AutoColor" and "Book" give Color 3 and Plex 2, and a PaperSize of "A4-R"
                    // gives "A4".
                    var color = !string.IsNullOrWhiteSpace(pageEvent.ColorMode) && colorPlexDict.ContainsKey(pageEvent.ColorMode)
                        ? colorPlexDict[pageEvent.ColorMode]
                        : SolvimexPage.MONO;

                    var plex = !string.IsNullOrWhiteSpace(pageEvent.DuplexMode) && colorPlexDict.ContainsKey(pageEvent.DuplexMode)
                        ? colorPlexDict[pageEvent.DuplexMode]
                        : SolvimexPage.SIMPLEX;
                    var page = _solvimexPageFactory();
                    page.Plex = plex;
                    page.Size = size;
                    page.Color = color;

                    _logger.Runtime.Log(Constants.Vendor.Solvimex, $"Adding page: {page.Plex}");
                    // Pages keep event order, which decides the job's PaperSize in the Set step.
                    copyJob.AddPage(page); 
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, ex, $"Exception caught in [{funcName}]");
            }
        }

        // Scan Methods
        public SolvimexScanJob TranslateToBeaconScanJob(Guid assetId, SolvimexJobEvent jobEvent)
        {
            var scanJob = _solvimexScanJobFactory();
            scanJob.AssetId = assetId;

            // Same two-step order as the copy path; the counts depend on the pages added first.
            AddScanPagesEx(jobEvent, ref scanJob);
            SetScanJobCounts(ref scanJob, jobEvent);
            return scanJob;
        }

        /// <summary>
        /// Same mapping as AddCopyPagesEx: one page per event, with unknown size, colour and plex
        /// falling back to Custom, MONO and SIMPLEX.
        /// </summary>
        private void AddScanPagesEx(SolvimexJobEvent jobEvent, ref SolvimexScanJob scanJob)
        {
            var funcName = "BeaconConversionHelper.AddScanPagesEx";
            try
            {
                _logger.Runtime.Log(Constants.Vendor.Solvimex, $"jobEvent.PageEvents size:{jobEvent.PageEvents.Count}");
                foreach (var pageEvent in jobEvent.PageEvents)
                {
                    _logger.Runtime.Log(Constants.Vendor.Solvimex, $@" countType:{pageEvent.CountType} count:{pageEvent.Count} count:{pageEvent.DuplexMode}");
                    //transfrom to beacon speak
                    var size = !string.IsNullOrWhiteSpace(pageEvent.PaperSize) && pageSizingDict.ContainsKey(pageEvent.PaperSize)
                        ? pageSizingDict[pageEvent.PaperSize]
                        : CustomPageSize;
                    var color = !string.IsNullOrWhiteSpace(pageEvent.ColorMode) && colorPlexDict.ContainsKey(pageEvent.ColorMode)
                        ? colorPlexDict[pageEvent.ColorMode]
                        : SolvimexPage.MONO;

                    var plex = !string.IsNullOrWhiteSpace(pageEvent.DuplexMode) && colorPlexDict.ContainsKey(pageEvent.DuplexMode)
                        ? colorPlexDict[pageEvent.DuplexMode]
                        : SolvimexPage.SIMPLEX;
                    var page = _solvimexPageFactory();
                    page.Plex = plex;
                    page.Size = size;
                    page.Color = color;

                    _logger.Runtime.Log(Constants.Vendor.Solvimex, $"Adding page: {page.Plex}");
                    // Appended in event order, so the first event's size becomes the job's
                    // PaperSize.
                    scanJob.AddPage(page);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, $"Exception caught in [{funcName}]", ex);
            }
        }

        private void SetScanJobCounts(ref SolvimexScanJob scanJob, SolvimexJobEvent jobEvent)
        {
            var funcName = "BeaconConversionHelper.SetScanJobCounts";
            try
            {
                // The page pass matches the copy path. The page-derived Pages total feeds Sheets
                // only when JobData is absent.
                foreach (var page in scanJob.ListOfPages)
                {
                    if (string.IsNullOrEmpty(scanJob.PaperSize))
                    {
                        scanJob.PaperSize = page.Size;
                    }
                    if (page.Plex == 2)
                    {
                        scanJob.Duplex = true;
                    }
                    scanJob.ScanJobCounts.Pages++;
                    if (page.Color == 3)
                    {
                        scanJob.ScanJobCounts.PagesColor++;
                    }
                    else
                    {
                        scanJob.ScanJobCounts.PagesBW++;
                    }
                }
                // With job data, Sheets comes from ScanningInfo.ScannedCount rather than from the
                // page list, so it can differ from Pages.
                if (jobEvent.JobData != null)
                {
                    // Solvimex will report copies correctly with no scans, but later have difficulty with multiple copies and a single scan
                    // Until a better solution emerges, we can control that aspect
                    scanJob.ScanJobCounts.Copies = 1;
                    if (scanJob.Duplex)
                    {
                        // Duplex sheets round up: 5 scanned with duplex gives (5 + 1) / 2
                        // * 1 = 3 sheets, like the count used when there is no job
                        // data.
                        scanJob.ScanJobCounts.Sheets = (jobEvent.JobData.Data.ScanningInfo.ScannedCount + 1) / 2 * scanJob.ScanJobCounts.Copies;
                    }
                    else
                    {
                        // Simplex gives one sheet per scanned original times Copies, which is 1
                        // here, so 5 scanned gives 5 sheets.
                        scanJob.ScanJobCounts.Sheets = jobEvent.JobData.Data.ScanningInfo.ScannedCount * scanJob.ScanJobCounts.Copies;
                    }
                }
                else
                {
                    // Without job data, Sheets uses the same page-based rounding as the copy path.
                    scanJob.ScanJobCounts.Copies = 1;
                    scanJob.ScanJobCounts.Sheets = scanJob.ScanJobCounts.Pages;
                    if (scanJob.Duplex)
                    {
                        var sheetCount = scanJob.ScanJobCounts.Pages / 2;
                        if (scanJob.ScanJobCounts.Pages % 2 == 1)
                        {
                            sheetCount++;
                        }
                        scanJob.ScanJobCounts.Sheets = sheetCount;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, $"Exception caught in [{funcName}]", ex);
            }
        }

        // FaxSend Methods
        public SolvimexFaxSendJob TranslateToBeaconFaxSendJob(Guid assetId, SolvimexJobEvent jobEvent)
        {
            var faxSendJob = _solvimexFaxSendJobFactory();
            faxSendJob.AssetId = assetId;
            // Same two-step order as the other job kinds; the counts need the pages added first.
            AddFaxSendPagesEx(jobEvent, ref faxSendJob);
            SetFaxSendJobCounts(ref faxSendJob, jobEvent);

            return faxSendJob;
        }

        /// <summary>
        /// Same per-event mapping as the copy and scan paths; the fax job keeps the pages in event
        /// order.
        /// </summary>
        private void AddFaxSendPagesEx(SolvimexJobEvent jobEvent, ref SolvimexFaxSendJob faxSendJob)
        {
            var funcName = "BeaconConversionHelper.AddFaxSendPagesEx";
            try
            {
                _logger.Runtime.Log(Constants.Vendor.Solvimex, $"jobEvent.PageEvents size:{jobEvent.PageEvents.Count}");
                foreach (var pageEvent in jobEvent.PageEvents)
                {
                    _logger.Runtime.Log(Constants.Vendor.Solvimex, $@" countType:{pageEvent.CountType} count:{pageEvent.Count} count:{pageEvent.DuplexMode}");
                    //transfrom to beacon speak
                    var size = !string.IsNullOrWhiteSpace(pageEvent.PaperSize) && pageSizingDict.ContainsKey(pageEvent.PaperSize)
                        ? pageSizingDict[pageEvent.PaperSize]
                        : CustomPageSize;
                    var color = !string.IsNullOrWhiteSpace(pageEvent.ColorMode) && colorPlexDict.ContainsKey(pageEvent.ColorMode)
                        ? colorPlexDict[pageEvent.ColorMode]
                        : SolvimexPage.MONO;

                    var plex = !string.IsNullOrWhiteSpace(pageEvent.DuplexMode) && colorPlexDict.ContainsKey(pageEvent.DuplexMode)
                        ? colorPlexDict[pageEvent.DuplexMode]
                        : SolvimexPage.SIMPLEX;
                    var page = _solvimexPageFactory();
                    page.Plex = plex;
                    page.Size = size;
                    page.Color = color;

                    _logger.Runtime.Log(Constants.Vendor.Solvimex, $"Adding page: {page.Plex}");

                    faxSendJob.AddPage(page);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, $"Exception caught in [{funcName}]", ex);
            }
        }

        /// <summary>
        /// Fax totals live in ScanJobCounts, the same counts type the scan job uses.
        /// </summary>
        private void SetFaxSendJobCounts(ref SolvimexFaxSendJob faxSendJob, SolvimexJobEvent jobEvent)
        {
            var funcName = "BeaconConversionHelper.SetFaxSendJobCounts";
            try
            {
                foreach (var page in faxSendJob.ListOfPages)
                {
                    if (string.IsNullOrEmpty(faxSendJob.PaperSize))
                    {
                        faxSendJob.PaperSize = page.Size;
                    }
                    if (page.Plex == 2)
                    {
                        faxSendJob.Duplex = true;
                    }
                    faxSendJob.ScanJobCounts.Pages++;
                    if (page.Color == 3)
                    {
                        faxSendJob.ScanJobCounts.PagesColor++;
                    }
                    else
                    {
                        faxSendJob.ScanJobCounts.PagesBW++;
                    }
                }
                if (jobEvent.JobData != null)
                {
                    // Copies come from PrintingInfo.PrintedCopies but never drop below 1. A
                    // reported 0 becomes 1, so the multiplications below do not zero Sheets.
                    faxSendJob.ScanJobCounts.Copies = Math.Max(1, jobEvent.JobData.Data.PrintingInfo.PrintedCopies);
                    if (faxSendJob.Duplex)
                    {
                        // Rounds up like the scan path: 7 scanned duplex with 2 copies gives (7 + 1) / 2
                        // * 2 = 8 sheets.
                        faxSendJob.ScanJobCounts.Sheets = (jobEvent.JobData.Data.ScanningInfo.ScannedCount + 1) / 2 * faxSendJob.ScanJobCounts.Copies;
                    }
                    else
                    {
                        // Simplex: 7 scanned originals with 2 copies gives 14 sheets.
                        faxSendJob.ScanJobCounts.Sheets = jobEvent.JobData.Data.ScanningInfo.ScannedCount * faxSendJob.ScanJobCounts.Copies;
                    }
                }
                else
                {
                    // Without job data, this falls back to one copy and page-based sheets, with 5
                    // duplex pages giving 3 sheets.
                    faxSendJob.ScanJobCounts.Copies = 1;
                    faxSendJob.ScanJobCounts.Sheets = faxSendJob.ScanJobCounts.Pages;
                    if (faxSendJob.Duplex)
                    {
                        var sheetCount = faxSendJob.ScanJobCounts.Pages / 2;
                        if (faxSendJob.ScanJobCounts.Pages % 2 == 1)
                        {
                            sheetCount++;
                        }
                        faxSendJob.ScanJobCounts.Sheets = sheetCount;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Solvimex, $"Exception caught in [{funcName}]", ex);
            }
        }
    }
}
