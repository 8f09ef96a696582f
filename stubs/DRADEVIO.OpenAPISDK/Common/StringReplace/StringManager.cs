// Stand-in for the printer SDK: masks or deletes secret element values in logged text.
using System.Text.RegularExpressions;

namespace DRADEVIO.OpenAPISDK.Common.StringReplace
{
    public enum ReplaceType
    {
        NONE,
        MASKING,
        DELETE
    }

    public class StringManager
    {
        private static readonly Regex s_Secret = new Regex(
            @"(<(?:\w+:)?(?<tag>\w*(?:Password|Passcode|PinCode|Pin))(?:\s[^>]*)?>)(?<value>[^<]*)(</(?:\w+:)?\k<tag>>)",
            RegexOptions.IgnoreCase);

        public string Replace(string text, ReplaceType type)
        {
            if (text == null || type == ReplaceType.NONE)
            {
                return text;
            }
            return s_Secret.Replace(text, m => m.Groups[1].Value
                + (type == ReplaceType.MASKING ? new string('*', m.Groups["value"].Length) : "")
                + m.Groups[3].Value);
        }
    }
}
