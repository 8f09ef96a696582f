/*
 * Compares parameters only by Token, ordinally and ignoring case, and disregards Value, so sets
 * using it hold one entry per token. OrdinalIgnoreCase returns a new comparer on each access.
 */
using System;
using System.Collections.Generic;

namespace Evritro.IdentityModel.ForwardedHeader
{
    public class ForwarderParameterComparer : IEqualityComparer<ForwarderParameter>
    {
        public bool Equals(ForwarderParameter x, ForwarderParameter y)
        {
            return StringComparer.OrdinalIgnoreCase.Equals(x.Token, y.Token);
        }

        public int GetHashCode(ForwarderParameter obj)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Token);
        }

        public static IEqualityComparer<ForwarderParameter> OrdinalIgnoreCase => new ForwarderParameterComparer();
    }
}
