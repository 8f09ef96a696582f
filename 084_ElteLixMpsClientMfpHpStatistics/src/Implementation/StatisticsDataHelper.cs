/*
 * Turns the job statistics in one end-of-job notification into a copy, scan or fax job record.
 * Each public translate method walks the notification's sheet sets and turns each set into Page
 * entries through an Add method. A Set...Counts method then reads the resulting page list to
 * derive the asset id, paper size, duplex flag and page totals. Size names come from an XML map
 * that is loaded on first use and cached in the instance; an unmapped size falls back to Letter.
 * The notification given to the constructor is the input that every method reads.
 */
using OXPd.Domain.Statistics;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Enumerations;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.IO;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public class StatisticsDataHelper : IStatisticsDataHelper
    {
        private readonly ILogProvider _logger;
        /// <summary>
        /// Cached map from the text of a mediaSizeId to a size name. It is set only after a
        /// successful load, so a failed load is tried again on the next lookup.
        /// </summary>
        private SerializableDictionary<string, string> _sizesDictionary;
        /// <summary>
        /// Notification read by every translate and count method; all results come from its
        /// JobStatisticsData, ServerContextId and DeviceId.
        /// </summary>
        private EndOfJobNotification _eojn;

        private HpJobType _hpJobType;

        /// <summary>
        /// Only stores its arguments; the size map file is not read until the first page is added.
        /// </summary>
        public StatisticsDataHelper(ILogProvider logger, EndOfJobNotification eojn)
        {
            _eojn = eojn;
            _logger = logger;
        }

        #region Copy

        /// <summary>
        /// Pages are added set by set before counting, because the counts are derived from
        /// cj.ListOfPages. A null printInfo or sheet set list is not caught here and propagates to
        /// the caller.
        /// </summary>
        public CopyJob TranslateToBeaconCopyJob()
        {
            CopyJob cj = new CopyJob();
            foreach (PrintedSheetSet pss in _eojn.JobStatisticsData.printInfo.printedSheetInfo.printedSheetSets)
            {
                AddCopyPagesEx(pss, ref cj);
            }
            SetCopyJobCounts(ref cj);

            return cj;
        }

        private void SetCopyJobCounts(ref CopyJob cj)
        {
            try
            {
                // AssetId uses the text before the first '_' of ServerContextId, or DeviceId when
                // that part is empty, as when the id starts with '_'. A value that is not a GUID
                // throws; the catch logs it and none of the counts below get set.
                string[] ary = _eojn.ServerContextId.Split('_');
                cj.AssetId = String.IsNullOrEmpty(ary[0]) ? Guid.Parse(_eojn.DeviceId) : Guid.Parse(ary[0]);

                foreach (Page p in cj.ListOfPages)
                {
                    // The job's PaperSize is the size of the first page; later pages with other
                    // sizes do not change it.
                    if (string.IsNullOrEmpty(cj.PaperSize))
                    {
                        cj.PaperSize = p.Size;
                    }
                    if (p.Plex == 2)
                    {
                        cj.Duplex = true;
                    }
                    // Every page adds one to Pages and one to either PagesColor or PagesBW, so
                    // Pages equals PagesColor plus PagesBW after the loop.
                    cj.CopyJobCounts.Pages += 1;
                    if (p.Color == (int)ComponentModel.Color_e.COLOR)
                    {
                        cj.CopyJobCounts.PagesColor += 1;
                    }
                    else
                    {
                        cj.CopyJobCounts.PagesBW += 1;
                    }
                }
                cj.CopyJobCounts.Sheets = (Int32)_eojn.JobStatisticsData.printInfo.totalSheets;

                // Integer division of printed sheets by scanned sheets: 6 over 2 gives 3 copies,
                // and 5 over 2 gives 2. A scanned total of zero throws; the catch logs it, and
                // Sheets has already been set by then.
                cj.CopyJobCounts.Copies = (int)_eojn.JobStatisticsData.printInfo.totalSheets / (int)_eojn.JobStatisticsData.scanInfo.totalSheets;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError((Vendor)MfpPluginVendors.HP, ex, "Exception caught in [StatisticsDataHelper.SetCopyJobCounts] serverContextId: " + _eojn.ServerContextId, new object[0]);
            }
        }

        /// <summary>
        /// Turns one printed sheet set into Pages. An exception is logged here, so the caller goes
        /// on with the next set and keeps any pages this set had already added.
        /// </summary>
        private void AddCopyPagesEx(PrintedSheetSet printedSheetSet, ref CopyJob cj)
        {
            try
            {
                // The text of the media size id is the map key; a missing key, or an empty map
                // after a failed load, leaves Letter.
                string printedSheetMediaSize = printedSheetSet.mediaSizeId.ToString();
                string paperSize = "Letter";
                SerializableDictionary<string, string> sizes = GetSizeDictionary();
                if (sizes.ContainsKey(printedSheetMediaSize))
                {
                    paperSize = sizes[printedSheetMediaSize];
                }

                var impressionClf = OXPd.Domain.Statistics.ImpressionClassification.BlackAndWhite;
                // A sheet counts as colour when either side is classified Color; otherwise it is
                // mono.
                if (printedSheetSet.frontImpressionClassification == OXPd.Domain.Statistics.ImpressionClassification.Color
                    || printedSheetSet.backImpressionClassification == OXPd.Domain.Statistics.ImpressionClassification.Color)
                {
                    impressionClf = OXPd.Domain.Statistics.ImpressionClassification.Color;
                }

                int impressionColor = (int)ComponentModel.Color_e.MONO;
                if (impressionClf == ImpressionClassification.Color)
                {
                    impressionColor = (int)ComponentModel.Color_e.COLOR;
                }

                int plexVal = ((int)ComponentModel.Plex_e.SIMPLEX);
                if (printedSheetSet.plex == OXPd.Domain.Statistics.Plex.Duplex)
                {
                    plexVal = (int)ComponentModel.Plex_e.DUPLEX;
                }

                // True when the front side is Uninstantiated or Skipped, that is, not printed; the
                // back flag below works the same way.
                bool frontImpClfIsSet = printedSheetSet.frontImpressionClassification == OXPd.Domain.Statistics.ImpressionClassification.Uninstantiated
                    || printedSheetSet.frontImpressionClassification == OXPd.Domain.Statistics.ImpressionClassification.Skipped;
                bool backImpClfIsSet = printedSheetSet.backImpressionClassification == OXPd.Domain.Statistics.ImpressionClassification.Uninstantiated
                    || printedSheetSet.backImpressionClassification == OXPd.Domain.Statistics.ImpressionClassification.Skipped;
                // For each sheet: if both sides are unprinted, one simplex mono page is added.
                // Otherwise one page with the set's plex and colour is added, plus a second
                // identical page when both sides printed and the set is duplex. For example, count
                // 3, duplex, both sides printed adds 6 pages; with the back skipped it adds 3.
                for (int i = 0; i < printedSheetSet.count; i++)
                {
                    if (frontImpClfIsSet && backImpClfIsSet)
                    {
                        // neither side is set, count a single simplex mono page
                        Page page = new Page
                        {
                            Plex = (int)ComponentModel.Plex_e.SIMPLEX,
                            Size = paperSize,
                            Color = (int)ComponentModel.Color_e.MONO
                        };

                        cj.AddPage(page);

                    }
                    else
                    {
                        Page page = new Page
                        {
                            Plex = plexVal,
                            Size = paperSize,
                            Color = impressionColor
                        };

                        cj.AddPage(page);

                        if (!(frontImpClfIsSet || backImpClfIsSet) && plexVal == (int)ComponentModel.Plex_e.DUPLEX)
                        {
                            // both sides of a duplex sheet are printed, so count both sides.
                            cj.AddPage(page);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError((Vendor)MfpPluginVendors.HP, ex, "Exception caught in [StatisticsDataHelper.AddCopyPagesEx]", new object[0]);
            }
        }
        #endregion

        #region Scan

        /// <summary>
        /// Same flow as the copy path: pages from each scanned sheet set first, then counts taken
        /// from that page list.
        /// </summary>
        public ScanJob TranslateToEvritroScanJob()
        {
            ScanJob sj = new ScanJob();
            foreach (ScannedSheetSet scannedSheetSet in _eojn.JobStatisticsData.scanInfo.scannedSheetInfo.scannedSheetSets)
            {
                AddScanPages(scannedSheetSet, ref sj);
            }
            SetScanJobCounts(ref sj);

            return sj;
        }

        private void SetScanJobCounts(ref ScanJob sj)
        {
            try
            {
                string[] ary = _eojn.ServerContextId.Split('_');
                // AssetId is resolved as in the copy path; a parse failure is logged and leaves
                // the counts unset.
                sj.AssetId = String.IsNullOrEmpty(ary[0]) ? Guid.Parse(_eojn.DeviceId) : Guid.Parse(ary[0]);

                foreach (Page p in sj.ListOfPages)
                {
                    if (string.IsNullOrEmpty(sj.PaperSize))
                    {
                        sj.PaperSize = p.Size;
                    }
                    if (p.Plex == 2)
                    {
                        sj.Duplex = true;
                    }
                    sj.ScanJobCounts.Pages += 1;
                    if (p.Color == (int)ComponentModel.Color_e.COLOR)
                    {
                        sj.ScanJobCounts.PagesColor += 1;
                    }
                    else
                    {
                        sj.ScanJobCounts.PagesBW += 1;
                    }
                }
                // Sheets comes from the scan total rather than from the page list, and Copies is
                // always 1 for a scan job.
                sj.ScanJobCounts.Sheets = (Int32)_eojn.JobStatisticsData.scanInfo.totalSheets;

                sj.ScanJobCounts.Copies = 1;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError((Vendor)MfpPluginVendors.HP, ex, "Exception caught in [StatisticsDataHelper.SetScanJobCounts] serverContextId: " + _eojn.ServerContextId, new object[0]);
            }
        }

        /// <summary>
        /// Unlike the copy path, this has no try/catch, so an exception here propagates out of
        /// TranslateToEvritroScanJob.
        /// </summary>
        private void AddScanPages(ScannedSheetSet scannedSheetSet, ref ScanJob sj)
        {
            // Adds one page per scanned sheet whatever the plex: a duplex set with count 4 adds 4
            // pages, each marked with duplex plex.
            string scannedSheetMediaSize = scannedSheetSet.mediaSizeId.ToString();
            string paperSize = "Letter";
            SerializableDictionary<string, string> sizes = GetSizeDictionary();
            if (sizes.ContainsKey(scannedSheetMediaSize))
            {
                paperSize = sizes[scannedSheetMediaSize];
            }

            var plex = (int)ComponentModel.Plex_e.SIMPLEX;
            if (scannedSheetSet.plex == OXPd.Domain.Statistics.Plex.Duplex)
            {
                plex = (int)ComponentModel.Plex_e.DUPLEX;
            }

            for (int i = 0; i < scannedSheetSet.count; i++)
            {
                Page page = new Page
                {
                    Plex = plex,
                    Size = paperSize,
                    Color = 3
                };
                sj.AddPage(page);
            }
        }
        #endregion

        #region Fax

        /// <summary>
        /// Fax pages are built from the notification's scanned sheet sets and then counted by
        /// SetFaxJobCounts.
        /// </summary>
        public FaxJob TranslateToEvritroFaxJob()
        {
            FaxJob fj = new FaxJob();
            Page page = new Page();
            page.Plex = 1;
            page.Color = 4;
            page.Size = "Letter";


            foreach (ScannedSheetSet scannedSheetSet in _eojn.JobStatisticsData.scanInfo.scannedSheetInfo.scannedSheetSets)
                AddFaxPages(scannedSheetSet, ref fj);

            SetFaxJobCounts(ref fj);

            return fj;
        }

        /// <summary>
        /// Size and plex are resolved as for scan pages, but every fax page is mono; one page is
        /// added per scanned sheet in the set.
        /// </summary>
        private void AddFaxPages(ScannedSheetSet scannedSheetSet, ref FaxJob fj)
        {
            string scannedSheetMediaSize = scannedSheetSet.mediaSizeId.ToString();
            string paperSize = "Letter";
            SerializableDictionary<string, string> sizes = GetSizeDictionary();
            if (sizes.ContainsKey(scannedSheetMediaSize))
            {
                paperSize = sizes[scannedSheetMediaSize];
            }

            var plex = (int)ComponentModel.Plex_e.SIMPLEX;
            if (scannedSheetSet.plex == OXPd.Domain.Statistics.Plex.Duplex)
            {
                plex = (int)ComponentModel.Plex_e.DUPLEX;
            }

            Page page = new Page
            {
                Plex = plex,
                Size = paperSize,
                Color = (int)ComponentModel.Color_e.MONO
            };

            for (int i = 0; i < scannedSheetSet.count; i++)
            {
                fj.AddPage(page);
            }
        }

        private void SetFaxJobCounts(ref FaxJob fj)
        {
            try
            {
                string[] ary = _eojn.ServerContextId.Split('_');
                fj.AssetId = String.IsNullOrEmpty(ary[0]) ? Guid.Parse(_eojn.DeviceId) : Guid.Parse(ary[0]);
                // PaperSize is set to Letter before the loop, so the size check inside it never
                // replaces it. Duplex starts false and becomes true once any page has Plex 2.
                fj.PaperSize = "Letter";
                fj.Duplex = false;
                foreach (Page p in fj.ListOfPages)
                {
                    if (string.IsNullOrEmpty(fj.PaperSize))
                    {
                        fj.PaperSize = p.Size;
                    }
                    if (p.Plex == 2)
                    {
                        fj.Duplex = true;
                    }
                    // Pages from AddFaxPages are all mono, so each one is counted in PagesBW.
                    fj.FaxJobCounts.Pages += 1;
                    if (p.Color == (int)ComponentModel.Color_e.COLOR)
                    {
                        fj.FaxJobCounts.PagesColor += 1;
                    }
                    else
                    {
                        fj.FaxJobCounts.PagesBW += 1;
                    }
                }
                // Sheets uses the scan total and Copies is fixed at 1, as for scan jobs.
                fj.FaxJobCounts.Sheets = (Int32)_eojn.JobStatisticsData.scanInfo.totalSheets;
                fj.FaxJobCounts.Copies = 1;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError((Vendor)MfpPluginVendors.HP, ex, "Exception caught in [StatisticsDataHelper.SetFaxJobCounts] serverContextId: " + _eojn.ServerContextId, new object[0]);
            }
        }
        #endregion

        #region Utility 

        /// <summary>
        /// Returns the cached map when there is one; otherwise reads papersizes_oxpd17.xml from the
        /// HP data directory and caches it. On any failure the error is logged and an empty map is
        /// returned without caching, so the next call tries again.
        /// </summary>
        private SerializableDictionary<string, string> GetSizeDictionary()
        {
            if (_sizesDictionary != null)
            {
                return _sizesDictionary;
            }
            SerializableDictionary<string, string> ret = new SerializableDictionary<string, string>();

            string configPath = AppDataLocator.GetPath((Vendor)MfpPluginVendors.HP);

            // Load paper sizes from Size mappings - into dictionary
            try
            {
                // A missing directory is created but the file is not, so a new directory still
                // leads to a failed open, which is logged and yields the empty map.
                if (!Directory.Exists(configPath)) 
                { 
                    Directory.CreateDirectory(configPath); 
                }

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ElteLix.Mps.Client.Mfp.Common.Implementation.SerializableDictionary<string, string>));
                using (System.IO.TextReader reader = new StreamReader(new FileStream(Path.Combine(configPath, @"papersizes_oxpd17.xml"), FileMode.Open, FileAccess.Read, FileShare.Read)))
                {
                    ret = (ElteLix.Mps.Client.Mfp.Common.Implementation.SerializableDictionary<string, string>)serializer.Deserialize(reader);
                    reader.Close();

                    _sizesDictionary = ret;
                    return _sizesDictionary;
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError((Vendor)MfpPluginVendors.HP, ex, $"Exception caught in [StatisticsDataHelper.GetSizeDictionary]. Could not load paper sizes. Returning empty map.", new object[0]);
            }

            // Return an empty dictionary when the paper sizes mapping could not be loaded.
            return ret;
        }
        #endregion
    }
}
