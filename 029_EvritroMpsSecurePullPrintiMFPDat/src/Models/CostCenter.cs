/*
 * Holds a cost center's code name and description as strings.
 */
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class CostCenter
    {
        public string CodeName { get; set; }

        public string Description { get; set; }
    }
}
