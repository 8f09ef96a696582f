/*
 * Holds one copy job for an asset: its pages in the order they were added, plus the paper size,
 * duplex flag and counts that BeaconConversionHelper derives from them. The constructor creates
 * the page list and the counts object, so pages can be added and counters incremented straight
 * away.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation
{
    using Interfaces;
    using System;
    using System.Collections.Generic;
    using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
    public class RicohCopyJob : ICopyJob
    {
        public Guid AssetId { get; set; }
        public bool Duplex { get; set; }
        public string PaperSize { get; set; } = string.Empty;
        public List<RicohPage> ListOfPages;
        public DocumentTransactionCounts CopyJobCounts { get; set; }
        public void AddPage(RicohPage page)
        {
            ListOfPages.Add(page);
        }
        public RicohCopyJob()
        {
            ListOfPages = new List<RicohPage>();
            CopyJobCounts = new DocumentTransactionCounts();
        }
    }
}
