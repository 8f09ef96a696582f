using System;

namespace Evritro.IdentityModel;

/// <summary>
/// Real clock behind IClock; it always returns the current UTC time, so code that must be tested
/// against fixed times should take IClock instead.
/// </summary>
public class Clock : IClock
{
    /// <summary>
    /// The UTC Timestamp as a <see cref="DateTimeOffset"/> instance.
    /// </summary>
    /// <value>
    /// The UTC Timestamp.
    /// </value>
    public DateTimeOffset UtcNow
    {
        get { return DateTimeOffset.UtcNow; }
    }
}
