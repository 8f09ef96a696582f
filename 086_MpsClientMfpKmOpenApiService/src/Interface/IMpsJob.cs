/*
 * Describes one job on an asset: its transaction counts, duplex flag, paper size and pages.
 */
using System;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System.Collections.Generic;
using Mps.Client.Mfp.Km.OpenApiService.Implementation;

namespace Mps.Client.Mfp.Km.OpenApiService.Interface
{
    public interface IMpsJob
    {
        Guid AssetId { get; set; }
        DocumentTransactionCounts JobCounts { get; set; }
        bool Duplex { get; set; }
        string PaperSize { get; set; }
        /// <summary>
        /// Pages can be replaced as a whole list or added one at a time.
        /// </summary>
        List<Page> ListOfPages { get; set; }
        void AddPage(Page page);
    }
}
