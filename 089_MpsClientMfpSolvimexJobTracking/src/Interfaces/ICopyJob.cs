/*
 * Shape of a copy job. The controller copies its duplex flag, paper size and counts into a copy
 * transaction.
 */
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Interfaces
{
    public interface ICopyJob
    {
        Guid AssetId { get; set; }

        bool Duplex { get; set; }
        string PaperSize { get; set; }

        DocumentTransactionCounts CopyJobCounts { get; set; }
    }
}
