/*
 * A nullable touchless print switch and UI delay in seconds, so either one can be unset.
 */
#nullable enable

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface ITouchlessEnvironment
    {
        bool? IsTouchlessPrintEnabled { get; }
        int? TouchlessPrintUIDelaySeconds { get; }
    }
}
