/*
 * Returns a customer id and asset id with their runtime data as one string.
 */
using System;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class RuntimeDataResponse
    {
        public Guid CustomerId { get; set; }

        public Guid AssetId { get; set; }

        public string RuntimeData { get; set; }
    }
}
