namespace Evritro.Sentry.Service.DTO
{
    /// <summary>
    /// A sentry device as sent to registration; no member is set on this side.
    /// </summary>
    public class Sentry
    {
    }
}
