using System.Collections.Generic;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    /// <summary>
    /// Copy usage for one job. Only CopyJobCounts, Duplex and PaperSize go into the
    /// CopyTransaction.
    /// </summary>
    public class CopyJob : ICopyJob
    {
        public List<Page> ListOfPages;
        /// <summary>
        /// It is empty until set and is sent unchanged as the transaction's paper size.
        /// </summary>
        public string PaperSize { get; set; } = string.Empty;

        //device event occurs is DUPLEX or NOT as opposed to the job statistics data to detect the duplex ( getting the multiple events with single event time stamp). 
        // try to get the Duplex value from job statistics data.
        public bool Duplex { get; set; }

        public DocumentTransactionCounts CopyJobCounts { get; set; }

        // Get the AssetId of the device based on DeviceId.
        public System.Guid AssetId { get; set; }

        public CopyJob()
        {
            ListOfPages = new List<Page>();
            CopyJobCounts = new DocumentTransactionCounts();
        }

        public void AddPage(Page page)
        {
            ListOfPages.Add(page);
        }
    }
}
