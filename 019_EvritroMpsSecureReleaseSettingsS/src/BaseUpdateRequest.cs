namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="BaseUpdateRequest" />.
    /// </summary>
    public abstract partial record BaseUpdateRequest
    {
    }
}
