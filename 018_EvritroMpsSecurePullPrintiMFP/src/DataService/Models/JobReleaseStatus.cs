namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Outcome of releasing one job of a release request.
    /// </summary>
    public enum JobReleaseStatus
    {
        NotSent,
        Failed
    }
}
