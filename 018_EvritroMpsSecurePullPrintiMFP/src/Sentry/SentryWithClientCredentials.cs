namespace Evritro.Sentry.Service.DTO
{
    /// <summary>
    /// The registration answer for a sentry device; no member is read on this side.
    /// </summary>
    public class SentryWithClientCredentials
    {
    }
}
