namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// A vendor-specific finishing option of a job; no member is read on this side.
    /// </summary>
    public class AdvancedOption
    {
    }
}
