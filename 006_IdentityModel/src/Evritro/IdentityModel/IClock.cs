using System;

namespace Evritro.IdentityModel
{
    public interface IClock
    {
        DateTimeOffset UtcNow { get; }
    }
}
