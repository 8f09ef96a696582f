/*
 * Presence checks for strings: null, empty and whitespace-only all count as missing, and IsPresent
 * is always the exact negation of IsMissing.
 */
using System.Diagnostics;

namespace Evritro.IdentityModel.Extensions
{
    public static class StringExtensions
    {
        [DebuggerStepThrough]
        public static bool IsPresent(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        [DebuggerStepThrough]
        public static bool IsMissing(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
