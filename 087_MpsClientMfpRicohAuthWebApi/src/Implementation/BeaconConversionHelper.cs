/*
 * Turns a Ricoh job event into a copy, scan or fax-send job record for one asset. Each public
 * Translate method creates the job and then runs two steps in a fixed order. First, an Add…PagesEx
 * step turns every page event into a RicohPage using the two static lookup tables. Then a
 * Set…JobCounts step tallies those pages and works out copies and sheets. Each step catches and
 * logs its own exceptions, so a failure returns a partly filled job instead of throwing. The three
 * job kinds follow the same rules, except that fax-send always counts at least one copy.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation
{
    using ElteLix.Mps.Client.Mfp.Constants;
    using System;
    using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
    using System.Collections.Generic;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    public class BeaconConversionHelper : IBeaconConversionHelper
    {
        /// <summary>
        /// Receives the per-page trace lines and every exception that the conversion steps swallow.
        /// </summary>
        private readonly ILogProvider _logger;
        public BeaconConversionHelper(ILogProvider logger)
        {
            _logger = logger;
        }
        /// <summary>
        /// Pages must be added before counting, because SetCopyJobCounts reads only ListOfPages and
        /// the event's JobData. In the other order every page tally would stay 0.
        /// </summary>
        public RicohCopyJob TranslateToBeaconCopyJob(Guid assetId, RicohJobEvent jobEvent)
        {
            RicohCopyJob copyJob = new RicohCopyJob { AssetId = assetId };
            AddCopyPagesEx(jobEvent, ref copyJob);
            SetCopyJobCounts(ref copyJob, jobEvent);
            return copyJob;
        }

        /// <summary>
        /// Fills PaperSize, Duplex and CopyJobCounts from the pages already on the job, and takes
        /// copies and sheets from jobEvent.JobData when it is present.
        /// </summary>
        private void SetCopyJobCounts(ref RicohCopyJob copyJob, RicohJobEvent jobEvent)
        {
            try
            {
                // Every page carries a non-empty size, "Custom" at worst, so PaperSize ends up as
                // the first page's size. Duplex becomes true if any page has Plex 2. Only Color 3
                // counts as colour; any other value counts as black and white.
                foreach (var page in copyJob.ListOfPages)
                {
                    if (string.IsNullOrEmpty(copyJob.PaperSize))
                        copyJob.PaperSize = page.Size;

                    if (page.Plex == 2)
                        copyJob.Duplex = true;

                    copyJob.CopyJobCounts.Pages++;

                    if (page.Color == 3)
                        copyJob.CopyJobCounts.PagesColor++;
                    else
                        copyJob.CopyJobCounts.PagesBW++;
                }

                // With JobData, sheets come from the device's scannedCount and not from the page
                // list, so Pages and Sheets can disagree. If data, printingInfo or scanningInfo is
                // null, the catch below logs it and Copies and Sheets keep whatever they held.
                if (jobEvent.JobData != null)
                {
                    // printedCopies is used as given, so a reported 0 makes Sheets 0 on both
                    // branches.
                    copyJob.CopyJobCounts.Copies = jobEvent.JobData.data.printingInfo.printedCopies;
                    if (copyJob.Duplex)
                    {
                        // An odd page rounds up: 5 scanned, 2 copies gives ((5+1)/2)*2 =
                        // 6 sheets, as the fallback path does.
                        copyJob.CopyJobCounts.Sheets = ((jobEvent.JobData.data.scanningInfo.scannedCount + 1) / 2) * copyJob.CopyJobCounts.Copies;
                    }
                    else
                    {
                        // Simplex multiplies directly: 4 scanned with 3 copies gives 12 sheets.
                        copyJob.CopyJobCounts.Sheets = jobEvent.JobData.data.scanningInfo.scannedCount * copyJob.CopyJobCounts.Copies;
                    }
                }
                else
                {
                    // Without JobData, one copy is assumed and sheets follow the tallied pages, so
                    // 5 simplex pages give 5 sheets.
                    copyJob.CopyJobCounts.Copies = 1;
                    copyJob.CopyJobCounts.Sheets = copyJob.CopyJobCounts.Pages;

                    if (copyJob.Duplex)
                    {
                        // Integer division plus one for a remainder rounds up. With 5 duplex
                        // pages, 5/2 is 2 and the remainder lifts it to 3 sheets; 4 pages give 2.
                        var sheets = copyJob.CopyJobCounts.Pages / 2;
                        if (copyJob.CopyJobCounts.Pages % 2 == 1)
                            sheets++;

                        copyJob.CopyJobCounts.Sheets = sheets;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, not rethrown, and the job is still returned with the
                // counts it had reached.
                _logger.Runtime.LogError((Vendor)1, ex, "Exception caught in [BeaconConversionHelper.SetCopyJobCounts]");
            }
        }

        /// <summary>
        /// Builds one RicohPage per page event. The event's count field is only logged, so each
        /// page event stands for a single page whatever its count.
        /// </summary>
        private void AddCopyPagesEx(RicohJobEvent jobEvent, ref RicohCopyJob cj)
        {
            try
            {
                // If PageEvents is null this line throws before any page is added; the catch below
                // logs it and the job keeps an empty page list.
                _logger.Runtime.Log(Vendor.RICOH, string.Format("jobEvent.PageEvents size:{0}", jobEvent.PageEvents.Count));

                foreach (var pageEvent in jobEvent.PageEvents)
                {
                    _logger.Runtime.Log(Vendor.RICOH, $" countType:{pageEvent.countType} count:{pageEvent.count} count:{pageEvent.duplexMode}");

                    // Unknown, blank or differently cased paper names fall back to "Custom".
                    // Portrait and landscape keys give the same size name.
                    string paperSize = (!string.IsNullOrWhiteSpace(pageEvent.paperSize) && pageSizingDict.ContainsKey(pageEvent.paperSize))
                        ? pageSizingDict[pageEvent.paperSize]
                        : "Custom";

                    // Colour and plex are both looked up in colorPlexDict. A missing or unknown
                    // colour mode gives 4, which the count step treats as black and white.
                    int colorPerPageColor = (!string.IsNullOrWhiteSpace(pageEvent.colorMode) && colorPlexDict.ContainsKey(pageEvent.colorMode))
                        ? colorPlexDict[pageEvent.colorMode]
                        : 4;  //will default to mono


                    // A missing or unknown plex mode gives 1. Only a result of 2 later marks the
                    // job duplex.
                    int duplex = (!string.IsNullOrWhiteSpace(pageEvent.duplexMode) && colorPlexDict.ContainsKey(pageEvent.duplexMode))
                        ? colorPlexDict[pageEvent.duplexMode]
                        : 1;  //will default to simplex

                    var page = new RicohPage { Plex = duplex, Size = paperSize, Color = colorPerPageColor };

                    _logger.Runtime.Log(Vendor.RICOH, $"Adding page: {page.Plex}");
                    cj.AddPage(page);
                }

            }
            catch (Exception ex)
            {
                // A failure part way through keeps the pages added before it, and the count step
                // still runs on those.
                _logger.Runtime.LogError((Vendor)1, ex, "Exception caught in [BeaconConversionHelper.AddCopyPagesEx]");
            }
        }
        /// <summary>
        /// Same two-step order as the copy path, but totals go into ScanJobCounts.
        /// </summary>
        public RicohScanJob TranslateToBeaconScanJob(Guid assetId, RicohJobEvent jobEvent)
        {
            RicohScanJob scanJob = new RicohScanJob { AssetId = assetId };
            AddScanPagesEx(jobEvent, ref scanJob);
            SetScanJobCounts(ref scanJob, jobEvent);
            return scanJob;
        }

        /// <summary>
        /// Same page mapping as AddCopyPagesEx, appending to the scan job's page list.
        /// </summary>
        private void AddScanPagesEx(RicohJobEvent jobEvent, ref RicohScanJob cj)
        {
            try
            {
                _logger.Runtime.Log(Vendor.RICOH, string.Format("jobEvent.PageEvents size:{0}", jobEvent.PageEvents.Count));

                foreach (var pageEvent in jobEvent.PageEvents)
                {
                     _logger.Runtime.Log(Vendor.RICOH, $" countType:{pageEvent.countType} count:{pageEvent.count} count:{pageEvent.duplexMode}");

                    string paperSize = (!string.IsNullOrWhiteSpace(pageEvent.paperSize) && pageSizingDict.ContainsKey(pageEvent.paperSize))
                        ? pageSizingDict[pageEvent.paperSize]
                        : "Custom";

                    int colorPerPageColor = (!string.IsNullOrWhiteSpace(pageEvent.colorMode) && colorPlexDict.ContainsKey(pageEvent.colorMode))
                        ? colorPlexDict[pageEvent.colorMode]
                        : 4;  //will default to mono


                    int duplex = (!string.IsNullOrWhiteSpace(pageEvent.duplexMode) && colorPlexDict.ContainsKey(pageEvent.duplexMode))
                        ? colorPlexDict[pageEvent.duplexMode]
                        : 1;  //will default to simplex

                    var page = new RicohPage { Plex = duplex, Size = paperSize, Color = colorPerPageColor };

                    _logger.Runtime.Log(Vendor.RICOH, $"Adding page: {page.Plex}");
                    cj.AddPage(page);
                }

            }
            catch (Exception ex)
            {
                // As on the copy path, the exception is logged and the scan job keeps the pages
                // added so far.
                _logger.Runtime.LogError((Vendor)1, "Exception caught in [BeaconConversionHelper.AddScanPagesEx]", ex);
            }
        }
        /// <summary>
        /// Same counting rules as SetCopyJobCounts, including rounding up an odd duplex page on
        /// both paths.
        /// </summary>
        private void SetScanJobCounts(ref RicohScanJob scanJob, RicohJobEvent jobEvent)
        {
            try
            {
                foreach (var page in scanJob.ListOfPages)
                {
                    if (string.IsNullOrEmpty(scanJob.PaperSize))
                        scanJob.PaperSize = page.Size;

                    if (page.Plex == 2)
                        scanJob.Duplex = true;

                    scanJob.ScanJobCounts.Pages++;

                    if (page.Color == 3)
                        scanJob.ScanJobCounts.PagesColor++;
                    else
                        scanJob.ScanJobCounts.PagesBW++;
                }

                if (jobEvent.JobData != null)
                {
                    // A reported printedCopies of 0 gives 0 sheets here, unlike the fax-send path.
                    scanJob.ScanJobCounts.Copies = jobEvent.JobData.data.printingInfo.printedCopies;

                    if (scanJob.Duplex)
                    {
                        // Scan jobs also take Copies from printingInfo.printedCopies; 7 scanned,
                        // duplex, 1 copy gives 4 sheets.
                        scanJob.ScanJobCounts.Sheets = ((jobEvent.JobData.data.scanningInfo.scannedCount + 1) / 2) * scanJob.ScanJobCounts.Copies;
                    }
                    else
                    {
                        scanJob.ScanJobCounts.Sheets = jobEvent.JobData.data.scanningInfo.scannedCount * scanJob.ScanJobCounts.Copies;
                    }
                }
                else
                {
                    // Without JobData, 3 simplex pages give 3 sheets and 3 duplex pages give 2.
                    scanJob.ScanJobCounts.Copies = 1;
                    scanJob.ScanJobCounts.Sheets = scanJob.ScanJobCounts.Pages;

                    if (scanJob.Duplex)
                    {
                        var sheets = scanJob.ScanJobCounts.Pages / 2;
                        if (scanJob.ScanJobCounts.Pages % 2 == 1)
                            sheets++;

                        scanJob.ScanJobCounts.Sheets = sheets;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError((Vendor)1, "Exception caught in [BeaconConversionHelper.SetScanJobCounts]", ex);
            }
        }
        /// <summary>
        /// Fax-send jobs are counted in ScanJobCounts with the same rules as scans, counting at
        /// least one copy.
        /// </summary>
        public RicohFaxSendJob TranslateToBeaconFaxSendJob(Guid assetId, RicohJobEvent jobEvent)
        {
            // Pages are added first so that the count step has a page list to tally.
            RicohFaxSendJob faxSendJob = new RicohFaxSendJob { AssetId = assetId };
            AddFaxSendPagesEx(jobEvent, ref faxSendJob);
            SetFaxSendJobCounts(ref faxSendJob, jobEvent);
            return faxSendJob;
        }

        /// <summary>
        /// Same page mapping as the copy and scan paths.
        /// </summary>
        private void AddFaxSendPagesEx(RicohJobEvent jobEvent, ref RicohFaxSendJob cj)
        {
            try
            {
                _logger.Runtime.Log(Vendor.RICOH, string.Format("jobEvent.PageEvents size:{0}", jobEvent.PageEvents.Count));

                foreach (var pageEvent in jobEvent.PageEvents)
                {
                    _logger.Runtime.Log(Vendor.RICOH, $" countType:{pageEvent.countType} count:{pageEvent.count} count:{pageEvent.duplexMode}");

                    string paperSize = (!string.IsNullOrWhiteSpace(pageEvent.paperSize) && pageSizingDict.ContainsKey(pageEvent.paperSize))
                        ? pageSizingDict[pageEvent.paperSize]
                        : "Custom";

                    int colorPerPageColor = (!string.IsNullOrWhiteSpace(pageEvent.colorMode) && colorPlexDict.ContainsKey(pageEvent.colorMode))
                        ? colorPlexDict[pageEvent.colorMode]
                        : 4;  //will default to mono

                    int duplex = (!string.IsNullOrWhiteSpace(pageEvent.duplexMode) && colorPlexDict.ContainsKey(pageEvent.duplexMode))
                        ? colorPlexDict[pageEvent.duplexMode]
                        : 1;  //will default to simplex
                    var page = new RicohPage { Plex = duplex, Size = paperSize, Color = colorPerPageColor };

                    _logger.Runtime.Log(Vendor.RICOH, $"Adding page: {page.Plex}");
                    cj.AddPage(page);
                }

            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError((Vendor)1, "Exception caught in [BeaconConversionHelper.AddFaxSendPagesEx]", ex);
            }
        }
        /// <summary>
        /// Same counting rules as the scan version, with at least one copy, writing into
        /// ScanJobCounts of the fax job.
        /// </summary>
        private void SetFaxSendJobCounts(ref RicohFaxSendJob faxSendJob, RicohJobEvent jobEvent)
        {
            try
            {
                foreach (var page in faxSendJob.ListOfPages)
                {
                    if (string.IsNullOrEmpty(faxSendJob.PaperSize))
                        faxSendJob.PaperSize = page.Size;

                    if (page.Plex == 2)
                        faxSendJob.Duplex = true;

                    faxSendJob.ScanJobCounts.Pages++;

                    if (page.Color == 3)
                        faxSendJob.ScanJobCounts.PagesColor++;
                    else
                        faxSendJob.ScanJobCounts.PagesBW++;
                }

                if (jobEvent.JobData != null)
                {
                    // Math.Max lifts a reported 0 or negative to 1. So 3 scanned simplex pages
                    // with printedCopies 0 still give 3 sheets.
                    faxSendJob.ScanJobCounts.Copies = Math.Max(1, jobEvent.JobData.data.printingInfo.printedCopies);

                    if (faxSendJob.Duplex)
                    {
                        faxSendJob.ScanJobCounts.Sheets = ((jobEvent.JobData.data.scanningInfo.scannedCount + 1) / 2) * faxSendJob.ScanJobCounts.Copies;
                    }
                    else
                    {
                        faxSendJob.ScanJobCounts.Sheets = jobEvent.JobData.data.scanningInfo.scannedCount * faxSendJob.ScanJobCounts.Copies;
                    }
                }
                else
                {
                    faxSendJob.ScanJobCounts.Copies = 1;
                    faxSendJob.ScanJobCounts.Sheets = faxSendJob.ScanJobCounts.Pages;

                    // Same round-up as the other paths: 7 duplex pages give 3 and then 4 sheets.
                    if (faxSendJob.Duplex)
                    {
                        var sheets = faxSendJob.ScanJobCounts.Pages / 2;
                        if (faxSendJob.ScanJobCounts.Pages % 2 == 1)
                            sheets++;

                        faxSendJob.ScanJobCounts.Sheets = sheets;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError((Vendor)1, "Exception caught in [BeaconConversionHelper.SetFaxSendJobCounts]", ex);
            }
        }

        /// <summary>
        /// Maps Ricoh paper names to the size names stored on pages, dropping orientation. Keys are
        /// matched with the default case-sensitive comparer.
        /// </summary>
        static Dictionary<string, string> pageSizingDict = new Dictionary<string, string>()
        {
            {"custom_size", "Custom" },
            {"custom_landScape", "Custom" },
            {"iso_a0", "A0" },
            {"iso_a0_landscape", "A0" },
            {"iso_a1", "A1" },
            {"iso_a1_landscape", "A1" },
            {"iso_a2", "A2" },
            {"iso_a2_landscape", "A2" },
            {"iso_a3", "A3" },
            {"iso_a3_landscape", "A3" },
            {"iso_a4", "A4" },
            {"iso_a4_landscape", "A4" },
            {"iso_a5", "A5" },
            {"iso_a5_landscape", "A5" },
            {"iso_a6", "A6" },
            {"iso_a6_landscape", "A6" },
            {"iso_a7", "A7" },
            {"iso_a7_landscape", "A7" },
            {"jis_b0", "B0" },
            {"jis_b0_landscape", "B0" },
            {"jis_b1", "B1" },
            {"jis_b1_landscape", "B1" },
            {"jis_b2", "B2" },
            {"jis_b2_landscape", "B2" },
            {"jis_b3", "B3" },
            {"jis_b3_landscape", "B3" },
            {"jis_b4", "B4" },
            {"jis_b4_landscape", "B4" },
            {"jis_b5", "B5" },
            {"jis_b5_landscape", "B5" },
            {"jis_b6", "B6" },
            {"jis_b6_landscape", "B6" },
            {"jis_b7", "B7" },
            {"jis_b7_landscape", "B7" },
            {"iso_c5", "C5" },
            {"iso_c5_landscape", "C5" },
            {"iso_c6", "C6" },
            {"iso_c6_landscape", "C6" },
            {"na_legal", "Legal" },
            {"na_legal_landscape", "Legal" },
            {"ledger", "Ledger" },
            {"na_letter", "Letter" },
            {"na_letter_landscape", "Letter" },
            {"executive", "Executive" },
            {"executive_landscape", "Executive" },
            {"monarch_envelope", "Monarch" },
            {"monarch_envelope_landscape", "Monarch" },
            {"size_12x18", "ArchB" },
            {"size_12x18_landscape", "ArchB" },
            {"size_18x24", "ArchC" },
            {"size_18x24_landscape", "ArchC" },
            {"size_24x36", "ArchD" },
            {"size_24x36_landscape", "ArchD" },
            {"size_36x48", "ArchE" },
            {"size_36x48_landscape", "ArchE" },
            {"size_30x42", "ArchE1" },
            {"size_30x42_landscape", "ArchE1" },
            {"dl_env", "DL" },
            {"dl_env_landscape", "DL" }
        };
        /// <summary>
        /// Serves both colour and plex lookups. The count steps treat 3 as colour and 2 as duplex;
        /// 4 and 1 match the mono and simplex defaults used when a lookup misses.
        /// </summary>
        static Dictionary<string, int> colorPlexDict = new Dictionary<string, int>()
        {
            {"face2", 2 },
            {"face1", 1 },
            {"monochrome", 4 },
            {"color", 3 }
        };
    }
}
