namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Outcome of a sentry release-all request; the service's values are carried as they come.
    /// </summary>
    public enum SentryJobReleaseStatusEnum
    {
    }
}
