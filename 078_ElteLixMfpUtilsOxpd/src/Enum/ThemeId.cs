using System;

namespace ElteLix.Mfp.Utils.Oxpd.Enum
{
    using System.ComponentModel;

    /// <summary>
    /// 
    /// These values are documented in the OXPd 1.6 API documentation
    /// under 'Chapter 3 - Class Based Support' and apply to any device
    /// beyond 1.6.  This however cannot be counted on for all devices,
    /// especially the Windjammer devices which are a different generation
    /// entirely.
    /// 
    /// </summary>
    public enum ThemeId
    {
        /// <summary>
        /// Description holds the theme name as the device reports it; a new theme needs a new
        /// member.
        /// </summary>
        [Description(@"Windjammer")]Windjammer,
        [Description(@"Opus")]Opus
    }
}
