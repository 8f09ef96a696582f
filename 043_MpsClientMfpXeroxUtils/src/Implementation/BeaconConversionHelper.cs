/*
 * Converts a Xerox job event into a copy or scan job record for one asset. Each public translate
 * method creates the job and then runs two steps. The first step turns each entry in the event's
 * PageEvents into a page with a size name and integer colour and plex codes. The second step walks
 * those pages to set paper size, duplex and page totals, and takes copies and sheets from JobData
 * when it is present. Because the count step reads the page list, the page step must run first.
 * Both steps catch and log every exception, so the caller still gets a job object back, possibly
 * with only some pages or counts filled.
 */
using System;
using System.Collections.Generic;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Xerox.Utils.Interface;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class BeaconConversionHelper : IBeaconConversionHelper
    {
        /// <summary>
        /// Used only to log the exceptions caught by the page and count steps.
        /// </summary>
        private readonly ILogProvider _logger;

        /// <summary>
        /// Maps page-event paper size names to size names. Portrait and landscape forms map to the
        /// same name, so orientation is dropped. A name missing from the keys falls back to Custom
        /// in both page-building methods. The copy path also keeps a value that already equals one
        /// of the mapped names, such as A4.
        /// </summary>
        private static Dictionary<string, string> pageSizingDict = new Dictionary<string, string>{
            { "custom_size", "Custom" },
            { "custom_landScape", "Custom" },
            { "iso_a0", "A0" },
            { "iso_a0_landscape", "A0" },
            { "iso_a1", "A1" },
            { "iso_a1_landscape", "A1" },
            { "iso_a2", "A2" },
            { "iso_a2_landscape", "A2"},
            { "iso_a3", "A3" },
            { "iso_a3_landscape", "A3" },
            { "iso_a4", "A4" },
            { "iso_a4_landscape", "A4" },
            { "iso_a5", "A5" },
            { "iso_a5_landscape", "A5" },
            { "iso_a6", "A6" },
            { "iso_a6_landscape", "A6" },
            { "iso_a7", "A7" },
            { "iso_a7_landscape", "A7" },
            { "jis_b0", "B0" },
            { "jis_b0_landscape", "B0" },
            { "jis_b1", "B1" },
            { "jis_b1_landscape", "B1" },
            { "jis_b2", "B2" },
            { "jis_b2_landscape", "B2" },
            { "jis_b3", "B3" },
            { "jis_b3_landscape", "B3" },
            { "jis_b4", "B4" },
            { "jis_b4_landscape", "B4" },
            { "jis_b5", "B5" },
            { "jis_b5_landscape", "B5" },
            { "jis_b6", "B6" },
            { "jis_b6_landscape", "B6" },
            { "jis_b7", "B7" },
            { "jis_b7_landscape", "B7" },
            { "iso_c5", "C5" },
            { "iso_c5_landscape", "C5" },
            { "iso_c6", "C6" },
            { "iso_c6_landscape", "C6" },
            { "na_legal", "Legal" },
            { "na_legal_landscape", "Legal" },
            { "ledger", "Ledger" },
            { "na_letter", "Letter" },
            { "na_letter_landscape", "Letter" },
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
            { "dl_env", "DL" },
            { "dl_env_landscape", "DL" }
        };

        // Beacon color plex is either 2(double-sided print), 1(single-sided print) or 0(i.e. NULL - scan) - need to convert this to color plex values which are 1(single-side), 2(duplex), 4(bw i.e. scan),3(color)
        private static Dictionary<string, int> colorPlexDict = new Dictionary<string, int>{
            { "face2", (int)BeaconUnitsColorPlex.Face2 },
            { "face1", (int)BeaconUnitsColorPlex.Face1 },
            { "monochrome", (int)BeaconUnitsColorPlex.Monochrome },
            { "color", (int)BeaconUnitsColorPlex.Color }
        };

        public BeaconConversionHelper(ILogProvider logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Only AssetId is set directly; every other field comes from the page and count steps
        /// below.
        /// </summary>
        public XeroxCopyJob TranslateToBeaconCopyJob(Guid assetId, XeroxJobEvent jobEvent)
        {
            var copyJob = new XeroxCopyJob()
            {
                AssetId = assetId
            };

            AddCopyPagesEx(jobEvent, copyJob); // we prefer the explicit page sizing from pageEvents over the generic jobData (more granual)

            SetCopyJobCounts(copyJob, jobEvent);

            return copyJob;
        }

       
        /// <summary>
        /// Walks the pages built by AddCopyPagesEx. The first page sets PaperSize unless it is
        /// already set, any Face2 page marks the whole job duplex, and each page adds one to Pages
        /// and to either PagesColor or PagesBW. A page whose Color is anything other than the Color
        /// code, including the Monochrome default, counts as black and white.
        /// </summary>
        private void SetCopyJobCounts(XeroxCopyJob cj, XeroxJobEvent jobEvent)
        {
            try
            {
                foreach (var page in cj.ListOfPages)
                {
                    if (string.IsNullOrEmpty(cj.PaperSize))
                    {
                        cj.PaperSize = page.Size;
                    }

                    if (page.Plex == (int)BeaconUnitsColorPlex.Face2)
                    {
                        cj.Duplex = true;
                    }

                    cj.CopyJobCounts.Pages++;

                    if (page.Color == (int)BeaconUnitsColorPlex.Color)
                    {
                        cj.CopyJobCounts.PagesColor++;
                    }
                    else
                    {
                        cj.CopyJobCounts.PagesBW++;
                    }
                }

                // With JobData, Copies is printedCopies and Sheets is based on scannedCount rather
                // than on the page list. Without JobData, the job counts as one copy of its pages.
                if (jobEvent.JobData != null)
                {
                    cj.CopyJobCounts.Copies = jobEvent.JobData.data.printingInfo.printedCopies;

                    if (cj.Duplex)
                    {
                        // For duplex the scanned count is halved, rounding up, before it is
                        // multiplied, e.g. 5 scanned with 2 copies gives 3 * 2 = 6 sheets.
                        cj.CopyJobCounts.Sheets = ((jobEvent.JobData.data.scanningInfo.scannedCount + 1) / 2) * cj.CopyJobCounts.Copies;
                    }
                    else
                    {
                        // For example, 5 scanned with 2 copies gives 10 sheets.
                        cj.CopyJobCounts.Sheets = (jobEvent.JobData.data.scanningInfo.scannedCount * cj.CopyJobCounts.Copies);
                    }
                }
                else
                {
                    cj.CopyJobCounts.Copies = 1;
                    cj.CopyJobCounts.Sheets = cj.CopyJobCounts.Pages;

                    if (cj.Duplex)
                    {
                        // Rounds up: 5 duplex pages give 5 / 2 = 2, plus 1 for the odd page, so 3
                        // sheets.
                        var sheets = cj.CopyJobCounts.Pages / 2;

                        if ((cj.CopyJobCounts.Pages % 2) == 1)
                        {
                            sheets++;
                        }

                        cj.CopyJobCounts.Sheets = sheets;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception, such as one from a null printingInfo or scanningInfo, is only
                // logged, and the counts stay as far as they got.
                _logger.Runtime.LogError(Vendor.XEROX, e, "Exception caught in [BeaconConversionHelper.SetCopyJobCounts]");
            }
        }

        /// <summary>
        /// Adds one page per page event, in event order. A null PageEvents, or a null paperSize,
        /// colorMode or duplexMode, makes the foreach or ContainsKey throw, which ends the loop in
        /// the catch below; pages already added stay on the job.
        /// </summary>
        private void AddCopyPagesEx(XeroxJobEvent jobEvent, XeroxCopyJob cj)
        {
            try
            {
                // set the pages based on the page events (we prefer the explicit page sizing from pageEvents over the generic jobData)
                foreach (var evt in jobEvent.PageEvents)
                {
                    // An unknown size stays Custom, but a value that is already one of the mapped
                    // names, e.g. Letter, is kept as it is, so both keys and target names are
                    // accepted.
                    string pageSize = "Custom";

                    if (pageSizingDict.ContainsKey(evt.paperSize))
                    {
                        pageSize = pageSizingDict[evt.paperSize];
                    }
                    else if (pageSizingDict.ContainsValue(evt.paperSize))
                    {
                        pageSize = evt.paperSize;
                    }

                    // colorMode and duplexMode are both looked up in the one colorPlexDict. A
                    // missing colour becomes Monochrome and a missing plex becomes Face1, so an
                    // unrecognised mode never makes a page colour or duplex.
                    var color = colorPlexDict.ContainsKey(evt.colorMode) ? colorPlexDict[evt.colorMode] : (int)BeaconUnitsColorPlex.Monochrome;
                    var plex = colorPlexDict.ContainsKey(evt.duplexMode) ? colorPlexDict[evt.duplexMode] : (int)BeaconUnitsColorPlex.Face1;

                    var page = new XeroxPage()
                    {
                        Plex = plex,
                        Size = pageSize,
                        Color = color
                    };

                    cj.AddPage(page);
                }
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.XEROX_BEACON, e, "Exception caught in [BeaconConversionHelper.AddCopyPagesEx]");
            }
        }

        /// <summary>
        /// Scan counterpart of TranslateToBeaconCopyJob, with the same page-then-count order; only
        /// the handling of unrecognised size names differs.
        /// </summary>
        public XeroxScanJob TranslateToBeaconScanJob(Guid assetId, XeroxJobEvent jobEvent)
        {
            var scanJob = new XeroxScanJob()
            {
                AssetId = assetId
            };

            AddScanPagesEx(jobEvent, scanJob); // we might prefer the explicit page sizing from pageEvents over the generic jobData (more granual)

            SetScanJobCounts(scanJob, jobEvent);

            return scanJob;
        }

        /// <summary>
        /// Mirrors SetCopyJobCounts on the scan job's counters, including the same rounding. For
        /// example, 7 duplex pages without JobData give 4 sheets, and with JobData, 7 scanned and 1
        /// copy give (7 + 1) / 2 * 1 = 4.
        /// </summary>
        private void SetScanJobCounts(XeroxScanJob scanJob, XeroxJobEvent jobEvent)
        {
            try
            {

                foreach (var page in scanJob.ListOfPages)
                {
                    if (string.IsNullOrEmpty(scanJob.PaperSize))
                    {
                        scanJob.PaperSize = page.Size;
                    }


                    if (page.Plex == (int)BeaconUnitsColorPlex.Face2)
                    {
                        scanJob.Duplex = true;
                    }


                    scanJob.ScanJobCounts.Pages++;

                    if (page.Color == (int)BeaconUnitsColorPlex.Color)
                    {
                        scanJob.ScanJobCounts.PagesColor++;
                    }
                    else
                    {
                        scanJob.ScanJobCounts.PagesBW++;
                    }
                }

                if (jobEvent.JobData != null)
                {
                    // Copies come from printingInfo.printedCopies for scans as well, so a
                    // printedCopies of 0 makes Sheets 0 in both branches below.
                    scanJob.ScanJobCounts.Copies = jobEvent.JobData.data.printingInfo.printedCopies;

                    if (scanJob.Duplex)
                    {
                        scanJob.ScanJobCounts.Sheets = ((jobEvent.JobData.data.scanningInfo.scannedCount + 1) / 2) * scanJob.ScanJobCounts.Copies;
                    }
                    else
                    {
                        scanJob.ScanJobCounts.Sheets = (jobEvent.JobData.data.scanningInfo.scannedCount * scanJob.ScanJobCounts.Copies);
                    }
                }
                else
                {   
                    scanJob.ScanJobCounts.Copies = 1;
                    scanJob.ScanJobCounts.Sheets = scanJob.ScanJobCounts.Pages;


                    if (scanJob.Duplex)
                    {
                        var sheets = scanJob.ScanJobCounts.Pages / 2;

                        if ((scanJob.ScanJobCounts.Pages % 2) == 1)
                        {
                            sheets++;
                        }

                        scanJob.ScanJobCounts.Sheets = sheets;
                    }
                }

               
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.XEROX, e, "Exception caught in [BeaconConversionHelper.SetScanJobCounts]");
            }
        }

        /// <summary>
        /// Builds one page per page event, with the same failure behaviour as the copy path: a
        /// throwing event ends the loop and earlier pages stay.
        /// </summary>
        private void AddScanPagesEx(XeroxJobEvent jobEvent, XeroxScanJob sj)
        {
            try
            {
                

                // set the pages based on the page events (we prefer the explicit page sizing from pageEvents over the generic jobData)
                foreach (var evt in jobEvent.PageEvents)
                {
                    // Unlike AddCopyPagesEx, a paperSize that is already a size name such as A4 is
                    // not matched here and becomes Custom.
                    var pageSize = pageSizingDict.ContainsKey(evt.paperSize) ? pageSizingDict[evt.paperSize] : "Custom";
                    var color = colorPlexDict.ContainsKey(evt.colorMode) ? colorPlexDict[evt.colorMode] : (int)BeaconUnitsColorPlex.Monochrome;
                    var plex = colorPlexDict.ContainsKey(evt.duplexMode) ? colorPlexDict[evt.duplexMode] : (int)BeaconUnitsColorPlex.Face1;

                    

                    var page = new XeroxPage()
                    {
                        Plex = plex,
                        Size = pageSize,
                        Color = color
                    };

                    sj.AddPage(page);
                }
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.XEROX_BEACON, e, "Exception caught in [BeaconConversionHelper.AddScanPagesEx]");
            }
        }
    }
}
