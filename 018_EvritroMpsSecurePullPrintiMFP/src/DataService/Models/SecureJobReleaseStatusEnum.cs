namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Progress of a job release request.
    /// </summary>
    public enum SecureJobReleaseStatusEnum
    {
        InProgress,
        Completed,
        Error
    }
}
