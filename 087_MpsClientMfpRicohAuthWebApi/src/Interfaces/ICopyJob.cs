/*
 * Describes a copy job by its asset id, duplex flag, paper size and document transaction counts,
 * all settable.
 */
using System;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces
{
    public interface ICopyJob
    {
        Guid AssetId { get; set; }
        bool Duplex { get; set; }
        string PaperSize { get; set; }
        DocumentTransactionCounts CopyJobCounts { get; set; }
    }
}
