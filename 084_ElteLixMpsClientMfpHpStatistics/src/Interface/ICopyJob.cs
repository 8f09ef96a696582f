/*
 * Copy job shape: an asset id, a duplex flag, a paper size name and the job's document transaction
 * counts.
 */
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface
{
    public interface ICopyJob
    {
        Guid AssetId { get; set; }
        bool Duplex { get; set; }
        string PaperSize { get; set; }
        DocumentTransactionCounts CopyJobCounts { get; set; }
    }
}
