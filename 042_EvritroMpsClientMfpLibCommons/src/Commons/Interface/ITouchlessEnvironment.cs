namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Nullable: null means the environment leaves the value unset.
    /// </summary>
    public interface ITouchlessEnvironment
    {
        bool? IsTouchlessPrintEnabled { get; }
        int? TouchlessPrintUIDelaySeconds { get; }
    }
}
