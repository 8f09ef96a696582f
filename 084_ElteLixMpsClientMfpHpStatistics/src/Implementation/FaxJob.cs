using System.Collections.Generic;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    /// <summary>
    /// Fax usage for one job. JobProcessor sends only FaxJobCounts, with duplex false and an empty
    /// paper size.
    /// </summary>
    public class FaxJob : IFaxJob
    {
        public List<Page> ListOfPages;
        public string PaperSize { get; set; } = string.Empty;

        //device event occurs is DUPLEX or NOT as opposed to the job statistics data to detect the duplex ( getting the multiple events with single event time stamp). 
        // try to get the Duplex value from job statistics data.
        public bool Duplex { get; set; }

        public DocumentTransactionCounts FaxJobCounts { get; set; }

        // Get the AssetId of the device based on DeviceId.
        public System.Guid AssetId { get; set; }

        public FaxJob()
        {
            ListOfPages = new List<Page>();
            FaxJobCounts = new DocumentTransactionCounts();
        }

        public void AddPage(Page page)
        {
            ListOfPages.Add(page);
        }
    }
}
