using System;
using System.Collections.Generic;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Xerox.Utils.Interface
{
    /// <summary>
    /// Scan job record, the scan counterpart of XeroxCopyJob.
    /// </summary>
    public class XeroxScanJob
    {
        public Guid AssetId { get; set; }

        public string PaperSize { get; set; } = string.Empty;

        public bool Duplex { get; set; }

        public DocumentTransactionCounts ScanJobCounts { get; set; } = new DocumentTransactionCounts();

        public List<XeroxPage> ListOfPages = new List<XeroxPage>();

        public void AddPage(XeroxPage page)
        {
            ListOfPages.Add(page);
        }
    }
}
