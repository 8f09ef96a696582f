/*
 * Scan-job contents: the shared document fields plus asset id, destination kind and destination
 * text.
 */
using System;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class ScanTransaction : DocumentTransactionContents
    {
        public enum ScanDestinationType
        {
            /// <summary>
            /// Unknown is listed first, so DestinationType holds it when never set.
            /// </summary>
            Unknown,
            File,
            Email,
            Device,
            DocumentManagementSystem
        }

        public Guid AssetId { get; set; }

        public ScanDestinationType DestinationType { get; set; }

        public string Destination;
    }
}
