/*
 * Shape of a scan job. The controller copies its duplex flag, paper size and counts into a scan
 * transaction.
 */
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Interfaces
{
    public interface IScanJob
    {
        Guid AssetId { get; set; }

        bool Duplex { get; set; }
        string PaperSize { get; set; }

        DocumentTransactionCounts ScanJobCounts { get; set; }
    }
}
