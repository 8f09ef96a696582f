/*
 * Holds one scan job for an asset: pages in the order added, plus paper size, duplex flag and
 * ScanJobCounts filled by BeaconConversionHelper. The constructor creates the list and counts so
 * adding and incrementing need no null checks; Destination starts empty.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation
{
    using Interfaces;
    using System;
    using System.Collections.Generic;
    using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
    public class RicohScanJob : IScanJob
    {
        public Guid AssetId { get; set; }
        public bool Duplex { get; set; }
        public string PaperSize { get; set; } = string.Empty;
        public string Destination { get; set; } = string.Empty;
        public List<RicohPage> ListOfPages;
        public DocumentTransactionCounts ScanJobCounts { get; set; }

        public void AddPage(RicohPage page)
        {
            ListOfPages.Add(page);
        }
        public RicohScanJob()
        {
            ListOfPages = new List<RicohPage>();
            ScanJobCounts = new DocumentTransactionCounts();
        }
    }
}
