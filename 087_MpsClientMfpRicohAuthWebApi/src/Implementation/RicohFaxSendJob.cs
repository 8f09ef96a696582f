/*
 * Holds one fax-send job for an asset. It has the same shape as the scan job and implements
 * IScanJob, so its totals live in ScanJobCounts. The constructor creates the page list and counts;
 * Destination starts empty and BeaconConversionHelper does not set it.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation
{
    using Interfaces;
    using System;
    using System.Collections.Generic;
    using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

    public class RicohFaxSendJob : IScanJob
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
        public RicohFaxSendJob()
        {
            ListOfPages = new List<RicohPage>();
            ScanJobCounts = new DocumentTransactionCounts();
        }
    }
}
