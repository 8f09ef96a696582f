/*
 * Scan job data for one asset: duplex flag, paper size and document counts, the fields a scan
 * transaction carries.
 */
using System;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces
{
  public interface IScanJob
  {
    Guid AssetId { get; set; }
    bool Duplex { get; set; }
    string PaperSize { get; set; }
    DocumentTransactionCounts ScanJobCounts { get; set; }
  }
}
