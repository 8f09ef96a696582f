/*
 * Carries user details; it holds only a flag saying whether a cost center is available.
 */
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class UserInfo
    {
        public bool CostCenterAvailable { get; set; }
    }
}
