/*
 * Mutable record for one copy job: pages collected through AddPage, plus the asset, duplex flag,
 * paper size and counts that BeaconConversionHelper fills in. The constructor creates the page
 * list and the counts, so neither is null before use. PaperSize starts empty, which tells the
 * helper that no size has been taken yet.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    public class CanonCopyJob : ICopyJob
    {
        public CanonCopyJob()
        {
            ListOfPages = new List<CanonPage>();
            CopyJobCounts = new DocumentTransactionCounts();
        }

        public List<CanonPage> ListOfPages;

        public void AddPage(CanonPage page)
        {
            ListOfPages.Add(page);
        }

        public Guid AssetId { get; set; }
        public bool Duplex { get; set; }
        public string PaperSize { get; set; } = string.Empty;
        public DocumentTransactionCounts CopyJobCounts { get; set; }
    }
}
