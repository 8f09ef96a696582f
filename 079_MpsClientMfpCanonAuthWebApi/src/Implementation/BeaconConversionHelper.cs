/*
 * Turns a Canon job event into a copy or scan job record. Each page event becomes a CanonPage
 * through two lookup tables, and the totals are then computed from those pages and, when present,
 * from the event's JobData. Pages must be added before the counts are set, because the count step
 * walks the page list. Each step catches and logs its own exceptions, so a failing event still
 * yields a job holding whatever pages and counts were set before the error.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    public class BeaconConversionHelper : IBeaconConversionHelper
    {
        public BeaconConversionHelper(ILogProvider logger)
        {
            _logger = logger;
        }

        public CanonCopyJob TranslateToBeaconCopyJob(Guid assetId, CanonJobEvent jobEvent)
        {
            var cj = new CanonCopyJob {AssetId = assetId};
            // Order matters: SetCopyJobCounts reads cj.ListOfPages, which stays empty until this
            // call fills it.
            AddCopyPagesEx(jobEvent , cj);
            SetCopyJobCounts(cj, jobEvent);
            return cj;
        }

        private void SetCopyJobCounts(CanonCopyJob cj, CanonJobEvent jobEvent)
        {
            try
            {
                // PaperSize starts empty and a mapped size is never empty, so the job takes the
                // first page's size. Duplex becomes true if any page is duplex, and each page
                // counts once as either colour or black-and-white.
                foreach (var page in cj.ListOfPages)
                {
                    if (string.IsNullOrEmpty(cj.PaperSize)) cj.PaperSize = page.Size;
                    if (page.Plex == CanonPage.DUPLEX) cj.Duplex = true;
                    cj.CopyJobCounts.Pages += 1;
                    if (page.Color == CanonPage.COLOR) cj.CopyJobCounts.PagesColor += 1;
                    else cj.CopyJobCounts.PagesBW += 1;
                }

                // With JobData, copies come from printedCopies and sheets from scannedCount, not
                // from the page list.
                if (jobEvent.JobData != null)
                {
                    cj.CopyJobCounts.Copies = jobEvent.JobData.data.printingInfo.printedCopies;
                    // Duplex rounds up before multiplying, e.g. 5 scanned with 3 copies gives
                    // 3 sheets per copy, then 3*3=9 sheets.
                    if (cj.Duplex)
                        cj.CopyJobCounts.Sheets = ((jobEvent.JobData.data.scanningInfo.scannedCount + 1) / 2 * cj.CopyJobCounts.Copies);
                    else
                        cj.CopyJobCounts.Sheets = (jobEvent.JobData.data.scanningInfo.scannedCount * cj.CopyJobCounts.Copies);
                }
                else
                {
                    // Without JobData, one copy is assumed and sheets come from the pages: 5
                    // simplex pages give 5 sheets, and 5 duplex pages give 5/2=2 plus 1 for the
                    // odd page, so 3.
                    cj.CopyJobCounts.Copies = 1;
                    cj.CopyJobCounts.Sheets = cj.CopyJobCounts.Pages;
                    if (cj.Duplex)
                    {
                        var sheets = cj.CopyJobCounts.Pages / 2;
                        if ((cj.CopyJobCounts.Pages % 2) == 1)
                        {
                            sheets += 1;
                        }
                        cj.CopyJobCounts.Sheets = sheets;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed, and the caller gets the job with the counts set so
                // far.
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.CANON, e, "Exception caught in [BeaconConversionHelper.SetCopyJobCounts]");
            }
        }

        private void AddCopyPagesEx(CanonJobEvent jobEvent, CanonCopyJob cj)
        {
            try
            {
                // A null PageEvents list, or a null key passed to ContainsKey, throws here; the
                // catch keeps the pages added before that point.
                foreach (var pageEvent in jobEvent.PageEvents)
                {
                    // An unlisted paper size becomes "Custom", an unlisted colour mode becomes
                    // MONO and an unlisted duplex mode becomes SIMPLEX, so every page gets a value
                    // for all three.
                    var size = pageSizingDict.ContainsKey(pageEvent.paperSize) ? pageSizingDict[pageEvent.paperSize] : "Custom";
                    var color = colorPlexDict.ContainsKey(pageEvent.colorMode) ? colorPlexDict[pageEvent.colorMode] : CanonPage.MONO;
                    var plex = colorPlexDict.ContainsKey(pageEvent.duplexMode) ? colorPlexDict[pageEvent.duplexMode] : CanonPage.SIMPLEX;
                    var page = new CanonPage() { Plex = plex, Size = size, Color = color };
                    cj.AddPage(page);
                }
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.CANON, e, "Exception caught in [BeaconConversionHelper.AddCopyPagesEx]");
            }
        }

        public CanonScanJob TranslateToBeaconScanJob(Guid assetId, CanonJobEvent jobEvent)
        {
            var sj = new CanonScanJob {AssetId = assetId};
            // As in the copy path, pages come first because SetScanJobCounts iterates
            // sj.ListOfPages.
            AddScanPagesEx(jobEvent, sj);
            SetScanJobCounts(sj, jobEvent);
            return sj;
        }

        private void SetScanJobCounts(CanonScanJob sj, CanonJobEvent jobEvent)
        {
            try
            {
                foreach (var page in sj.ListOfPages)
                {
                    if (string.IsNullOrEmpty(sj.PaperSize)) sj.PaperSize = page.Size;
                    if (page.Plex == CanonPage.DUPLEX) sj.Duplex = true;
                    sj.ScanJobCounts.Pages += 1;
                    if (page.Color == CanonPage.COLOR) sj.ScanJobCounts.PagesColor += 1;
                    else sj.ScanJobCounts.PagesBW += 1;
                }

                // Sheets come from scannedSheetCount, and copies from integer division:
                // scannedCount 10 over 5 sheets gives 2, and 7 over 5 gives 1. A zero sheet count
                // leaves Copies as it was. Without JobData, Sheets and Copies keep the values they
                // had when DocumentTransactionCounts was constructed.
                if (jobEvent.JobData != null)
                {
                    sj.ScanJobCounts.Sheets = jobEvent.JobData.data.scanningInfo.scannedSheetCount;
                    if (sj.ScanJobCounts.Sheets != 0) sj.ScanJobCounts.Copies = jobEvent.JobData.data.scanningInfo.scannedCount / sj.ScanJobCounts.Sheets;
                }
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.CANON, e, "Exception caught in [BeaconConversionHelper.SetScanJobCounts]");
            }
        }

        private void AddScanPagesEx(CanonJobEvent jobEvent, CanonScanJob sj)
        {
            try
            {
                foreach (var pageEvent in jobEvent.PageEvents)
                {
                    // The mapping and defaults are the same as in AddCopyPagesEx.
                    var size = pageSizingDict.ContainsKey(pageEvent.paperSize) ? pageSizingDict[pageEvent.paperSize] : "Custom";
                    var color = colorPlexDict.ContainsKey(pageEvent.colorMode) ? colorPlexDict[pageEvent.colorMode] : CanonPage.MONO;
                    var plex = colorPlexDict.ContainsKey(pageEvent.duplexMode) ? colorPlexDict[pageEvent.duplexMode] : CanonPage.SIMPLEX;
                    var page = new CanonPage() { Plex = plex, Size = size, Color = color };
                    sj.AddPage(page);
                }
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(ElteLix.Mps.Client.Mfp.Constants.Vendor.CANON, e, "Exception caught in [BeaconConversionHelper.AddScanPagesEx]");
            }
        }


        /// <summary>
        /// Portrait and landscape keys map to the same name, so orientation is dropped. Keys use
        /// the default ordinal comparer, so lookups are case-sensitive.
        /// </summary>
        private static Dictionary<string, string> pageSizingDict = new Dictionary<string, string>
        {
            { "custom_size", "Custom"},
            { "custom_landScape", "Custom"},
            { "iso_a0", "A0"},
            { "iso_a0_landscape","A0"},
            { "iso_a1", "A1"},
            { "iso_a1_landscape", "A1"},
            { "iso_a2", "A2"},
            { "iso_a2_landscape", "A2"},
            { "iso_a3", "A3"},
            { "iso_a3_landscape", "A3"},
            { "iso_a4", "A4"},
            { "iso_a4_landscape", "A4"},
            { "iso_a5", "A5"},
            { "iso_a5_landscape", "A5"},
            { "iso_a6", "A6"},
            { "iso_a6_landscape", "A6"},
            { "iso_a7", "A7"},
            { "iso_a7_landscape", "A7"},
            { "jis_b0", "B0"},
            { "jis_b0_landscape","B0"},
            { "jis_b1", "B1"},
            { "jis_b1_landscape", "B1"},
            { "jis_b2", "B2"},
            { "jis_b2_landscape", "B2"},
            { "jis_b3", "B3"},
            { "jis_b3_landscape", "B3"},
            { "jis_b4", "B4"},
            { "jis_b4_landscape", "B4"},
            { "jis_b5", "B5"},
            { "jis_b5_landscape", "B5"},
            { "jis_b6", "B6"},
            { "jis_b6_landscape", "B6"},
            { "jis_b7", "B7"},
            { "jis_b7_landscape", "B7"},
            { "iso_c5", "C5"},
            { "iso_c5_landscape", "C5"},
            { "iso_c6", "C6"},
            { "iso_c6_landscape", "C6"},
            { "na_legal", "Legal"},
            { "na_legal_landscape", "Legal"},
            { "ledger", "Ledger"},
            { "na_letter", "Letter"},
            { "na_letter_landscape", "Letter"},
            { "executive", "Executive" },
            { "executive_landscape", "Executive" },
            { "monarch_envelope", "Monarch" },
            { "monarch_envelope_landscape", "Monarch" },
            { "size_12x18", "ArchB" },
            { "size_12x18_landscape", "ArchB" },
            { "size_18x24", "ArchC" },
            { "size_18x24_landscape", "ArchC" },
            { "size_24x36", "ArchD" },
            { "size_24x36_landscape", "ArchD" },
            { "size_36x48", "ArchE" },
            { "size_36x48_landscape", "ArchE" },
            { "size_30x42", "ArchE1" },
            { "size_30x42_landscape", "ArchE1" },
            { "dl_env", "DL"},
            { "dl_env_landscape", "DL" }
        };

        /// <summary>
        /// One table holds both the duplex keys and the colour keys; the four CanonPage constants
        /// are distinct, so the values stay unambiguous.
        /// </summary>
        private static Dictionary<string, int> colorPlexDict = new Dictionary<string, int>
        {
            {"face2", CanonPage.DUPLEX },
            {"face1", CanonPage.SIMPLEX },
            {"monochrome", CanonPage.MONO },
            {"color", CanonPage.COLOR }
        };

        private readonly ILogProvider _logger;

    }
}
