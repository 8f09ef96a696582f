/*
 * Copy-job contents: the shared document fields plus an asset id.
 */
using System;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class CopyTransaction : DocumentTransactionContents
    {
        public Guid AssetId { get; set; }
    }
}
