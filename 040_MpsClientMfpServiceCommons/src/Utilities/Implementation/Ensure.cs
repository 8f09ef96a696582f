/*
 * Extension guards that throw ArgumentNullException carrying the given argument name when a value
 * is missing.
 */
using System;
using System.Diagnostics;

namespace Mps.Client.Mfp.Service.Commons.Utilities.Implementation
{
    public static class Ensure
    {
        [DebuggerStepThrough]
        public static void NotNull(this object argument, string argumentName)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        [DebuggerStepThrough]
        public static void NotNullOrEmpty(this string argument, string argumentName)
        {
            // An empty string also throws ArgumentNullException, not ArgumentException, so callers
            // cannot tell the two cases apart by exception type.
            if (string.IsNullOrEmpty(argument))
            {
                throw new ArgumentNullException(argumentName);
            }
        }
    }
}
