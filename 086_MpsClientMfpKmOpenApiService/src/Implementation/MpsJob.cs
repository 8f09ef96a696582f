/*
 * Holds one print job for an asset: its duplex and paper-size settings, its pages in the order
 * AddPage appends them, and its transaction counts. Both collections start non-null, so pages can
 * be added immediately.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequencePullLibrary.Facade;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Km.OpenApiService.Implementation
{
    public class MpsJob : IMpsJob
    {
        public Guid AssetId { get; set; }
        public bool Duplex { get; set; }
        public string PaperSize { get; set; }

        public List<Page> ListOfPages { get; set; } = new List<Page>();
        public DocumentTransactionCounts JobCounts { get; set; } = new DocumentTransactionCounts();

        public void AddPage(Page page)
        {
            ListOfPages.Add(page);
        }
    }
}
