/*
 * Records the payment choice: personal account or a named cost center. Copying defaults to
 * available.
 */
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class SelectedPayment
    {
        public bool IsPersonalAccount { get; set; }

        public string SelectedCostCenter { get; set; }

        public bool CopyAvailable { get; set; } = true;
    }
}
