/*
 * Fax-job contents: the shared document fields plus asset id, phone number and remote station id.
 */
using System;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class FaxTransaction : DocumentTransactionContents
    {
        public Guid AssetId { get; set; }

        public string PhoneNumber { get; set; }

        public string RemoteStationId { get; set; }
    }
}
