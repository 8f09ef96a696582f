using System;
using System.Collections.Generic;
using System.Linq;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Mps.Client.Mfp.Xerox.Utils.Json;
using Xunit;

namespace Security.Tests.XeroxUtils
{
    public class BeaconConversionTests
    {
        private static readonly Guid Asset = Guid.NewGuid();

        private static XeroxJobEvent ThreePages() => new XeroxJobEvent
        {
            PageEvents = new List<PageEvent>
            {
                new PageEvent { paperSize = "iso_a4_landscape", colorMode = "color", duplexMode = "face2" },
                new PageEvent { paperSize = "Letter", colorMode = "monochrome", duplexMode = "face2" },
                new PageEvent { paperSize = "tabloid_x", colorMode = "sepia", duplexMode = "face1" }
            }
        };

        [Fact]
        public void Copy_job_counts_come_from_page_events_with_duplex_sheets_rounded_up()
        {
            var job = new BeaconConversionHelper(new TestLog()).TranslateToBeaconCopyJob(Asset, ThreePages());

            Assert.Equal(Asset, job.AssetId);
            Assert.Equal(new[] { "A4", "Letter", "Custom" }, job.ListOfPages.Select(p => p.Size));
            Assert.Equal("A4", job.PaperSize);
            Assert.True(job.Duplex);
            Assert.Equal(3, job.CopyJobCounts.Pages);
            Assert.Equal(1, job.CopyJobCounts.PagesColor);
            Assert.Equal(2, job.CopyJobCounts.PagesBW);
            Assert.Equal(1, job.CopyJobCounts.Copies);
            Assert.Equal(2, job.CopyJobCounts.Sheets);
        }

        [Fact]
        public void Job_data_sets_copies_and_halves_scanned_sides_for_duplex_and_scans_reject_normalised_sizes()
        {
            var jobEvent = ThreePages();
            jobEvent.JobData = new JobData
            {
                data = new JobInnerData
                {
                    printingInfo = new JobDataPrintingInfo { printedCopies = 2 },
                    scanningInfo = new JobDataScanningInfo { scannedCount = 5 }
                }
            };
            var helper = new BeaconConversionHelper(new TestLog());

            var copy = helper.TranslateToBeaconCopyJob(Asset, jobEvent);
            Assert.Equal(2, copy.CopyJobCounts.Copies);
            Assert.Equal(6, copy.CopyJobCounts.Sheets);

            var scan = helper.TranslateToBeaconScanJob(Asset, jobEvent);
            Assert.Equal(new[] { "A4", "Custom", "Custom" }, scan.ListOfPages.Select(p => p.Size));
            Assert.Equal(new[] { 3, 4, 4 }, scan.ListOfPages.Select(p => p.Color));
            Assert.Equal(2, scan.ScanJobCounts.Copies);
            Assert.Equal(6, scan.ScanJobCounts.Sheets);
        }

        [Fact]
        public void A_page_without_colour_mode_stops_the_conversion_but_keeps_earlier_pages()
        {
            var jobEvent = ThreePages();
            jobEvent.PageEvents[1].colorMode = null;
            var log = new TestLog();

            var job = new BeaconConversionHelper(log).TranslateToBeaconCopyJob(Asset, jobEvent);

            Assert.Single(job.ListOfPages);
            Assert.True(job.Duplex);
            Assert.Equal(1, job.CopyJobCounts.Sheets);
            Assert.Contains(log.Errors, e => e.Contains("AddCopyPagesEx"));
        }
    }
}
