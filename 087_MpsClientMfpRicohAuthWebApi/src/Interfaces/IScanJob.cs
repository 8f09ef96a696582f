/*
 * Follows the copy job shape with asset id, duplex flag, paper size and document transaction
 * counts, and adds a destination string for the scan.
 */
using System;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces
{
    public interface IScanJob
    {
        Guid AssetId { get; set; }
        bool Duplex { get; set; }
        string PaperSize { get; set; }
        DocumentTransactionCounts ScanJobCounts { get; set; }
        string Destination { get; set; }
    }
}
