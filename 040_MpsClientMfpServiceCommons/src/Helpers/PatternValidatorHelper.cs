/*
 * Checks whether a string has the form of an email address.
 */
#nullable enable
using System.Text.RegularExpressions;

namespace Mps.Client.Mfp.Service.Commons.Helpers
{
    public static class PatternValidatorHelper
    {
        /// <summary>
        /// Anchored with \A and \Z so the whole string must match; the local part allows the listed
        /// symbols, and the domain needs dot-separated labels.
        /// </summary>
        private static readonly string RegexPattern = @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";

        public static bool IsValidEmail(string email)
        {
            // A null or empty value returns false before the regex runs.
            return !string.IsNullOrEmpty(email) &&
                Regex.IsMatch(email, RegexPattern,
                RegexOptions.IgnoreCase);
        }
    }
}
