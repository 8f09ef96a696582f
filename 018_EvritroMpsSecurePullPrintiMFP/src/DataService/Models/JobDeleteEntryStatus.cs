namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Outcome of deleting one job; the service's values are carried as they come.
    /// </summary>
    public enum JobDeleteEntryStatus
    {
    }
}
