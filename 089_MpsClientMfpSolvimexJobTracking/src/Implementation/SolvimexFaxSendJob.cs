/*
 * Holds one fax-send job with the same shape as SolvimexScanJob, keeping its totals in
 * ScanJobCounts. BeaconConversionHelper appends pages through AddPage, then derives PaperSize,
 * Duplex and the counts from ListOfPages.
 */
using Mps.Client.Mfp.Solvimex.JobTracking.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Implementation
{
    public class SolvimexFaxSendJob : IScanJob
    {
        public List<SolvimexPage> ListOfPages;

        public Guid AssetId { get; set; }
        public bool Duplex { get; set; }
        public string PaperSize { get; set; } = String.Empty;
        /// <summary>
        /// BeaconConversionHelper never sets Destination, so it stays empty after conversion.
        /// </summary>
        public string Destination { get; set; } = String.Empty;
        public DocumentTransactionCounts ScanJobCounts { get; set; }

        public SolvimexFaxSendJob()
        {
            ListOfPages = new List<SolvimexPage>();
            // Created here so pages and totals can be added to a new job straight away.
            ScanJobCounts = new DocumentTransactionCounts();
        }

        public void AddPage(SolvimexPage page)
        {
            ListOfPages.Add(page);
        }
    }
}
