/*
 * Formats log text without throwing. Text passed with no arguments comes back unchanged, so braces
 * in it are never parsed.
 */
using System;

namespace Evritro.MpsClientMfpHpDeviceAuth.Helper
{
    internal static class Formatter
    {
        internal static string Format(string messageFormat, params object[] args)
        {
            try
            {
                if (args == null || args.Length == 0)
                {
                    return messageFormat;
                }
                else
                {
                    // Format("a {0}", 5) gives "a 5". Format("a {1}", 5) throws FormatException,
                    // and the catch returns "a {1}" as given.
                    return string.Format(messageFormat, args);
                }
            }
            catch (Exception)
            {
                return messageFormat;
            }
        }
    }
}
