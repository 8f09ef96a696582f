/*
 * Holds one copy job while BeaconConversionHelper builds it. Pages are appended through AddPage,
 * then the helper reads ListOfPages to fill PaperSize, Duplex and CopyJobCounts.
 */
using Mps.Client.Mfp.Solvimex.JobTracking.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.Solvimex.JobTracking.Implementation
{
    public class SolvimexCopyJob : ICopyJob
    {
        public List<SolvimexPage> ListOfPages;

        public Guid AssetId { get; set; }
        public bool Duplex { get; set; }
        /// <summary>
        /// Starts empty, so the first page SetCopyJobCounts visits supplies the job's paper size.
        /// </summary>
        public string PaperSize { get; set; } = String.Empty;
        public DocumentTransactionCounts CopyJobCounts { get; set; }

        public SolvimexCopyJob()
        {
            // Both are created here so AddPage and the counting code can use them on a new job.
            ListOfPages = new List<SolvimexPage>();
            CopyJobCounts = new DocumentTransactionCounts();
        }

        public void AddPage(SolvimexPage page)
        {
            ListOfPages.Add(page);
        }
    }
}
