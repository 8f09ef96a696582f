/*
 * Names the two schemes, each tagged with its Description text.
 */
namespace ElteLix.Mfp.Utils.Oxpd.Enum
{
    using System.ComponentModel;

    public enum Protocol
    {
        [Description(@"HTTP")]Http,
        [Description(@"HTTPS")]Https
    }
}
