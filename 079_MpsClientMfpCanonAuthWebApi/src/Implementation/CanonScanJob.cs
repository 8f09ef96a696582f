/*
 * Mutable record for one scan job: pages collected through AddPage, plus the asset, duplex flag,
 * paper size and ScanJobCounts that BeaconConversionHelper fills in. The constructor creates the
 * list and the counts up front. PaperSize starts empty, so the helper takes the first page's size.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    public class CanonScanJob : IScanJob
    {
        public CanonScanJob()
        {
            ListOfPages = new List<CanonPage>();
            ScanJobCounts = new DocumentTransactionCounts();
        }
        public List<CanonPage> ListOfPages;

        public void AddPage(CanonPage page)
        {
            ListOfPages.Add(page);
        }

        public Guid AssetId { get; set; }
        public bool Duplex { get; set; }
        public string PaperSize { get; set; } = string.Empty;
        public DocumentTransactionCounts ScanJobCounts { get; set; }
    }
}
