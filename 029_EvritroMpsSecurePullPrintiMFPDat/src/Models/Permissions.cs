/*
 * Holds a list of denied entries as strings.
 */
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class Permissions
    {
        public string[] Deny { get; set; }
    }
}
