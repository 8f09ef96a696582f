using System;
using System.Collections.Generic;

namespace Evritro.Image.Utils.Constants
{
    /// <summary>
    /// Home-screen icons keyed "brand_HxW_bpp" (Opus and Windjammer tables) or "brand_HxW" (brand tables),
    /// each with a "brand_default" entry.
    /// </summary>
    public static class Base64EncodedIcons
    {
        public static readonly Dictionary<string, byte[]> OpusBase64EncodedIcons = new Dictionary<string, byte[]>
        {
            { "evritro_90x90_16", Convert.FromBase64String(SecureReleaseIcon.Icon90x90) },
            { "evritro_90x90_24", Convert.FromBase64String(SecureReleaseIcon.Icon90x90) },
            { "evritro_140x140_16", Convert.FromBase64String(SecureReleaseIcon.Icon140x140) },
            { "evritro_140x140_24", Convert.FromBase64String(SecureReleaseIcon.Icon140x140) },
            { "evritro_179x179_24", Convert.FromBase64String(SecureReleaseIcon.Icon179x179) },
            { "evritro_default", Convert.FromBase64String(SecureReleaseIcon.Icon90x90) },
            { "hp_90x90_16", Convert.FromBase64String(HpSecurePrintIcon.Icon90x90) },
            { "hp_90x90_24", Convert.FromBase64String(HpSecurePrintIcon.Icon90x90) },
            { "hp_140x140_16", Convert.FromBase64String(HpSecurePrintIcon.Icon140x140) },
            { "hp_140x140_24", Convert.FromBase64String(HpSecurePrintIcon.Icon140x140) },
            { "hp_179x179_24", Convert.FromBase64String(HpSecurePrintIcon.Icon179x179) },
            { "hp_default", Convert.FromBase64String(HpSecurePrintIcon.Icon90x90) }
        };

        public static readonly Dictionary<string, byte[]> WindjammerBase64EncodedIcons = new Dictionary<string, byte[]>
        {
            { "evritro_16x14_16", Convert.FromBase64String(SecureReleaseIcon.Icon16x14) },
            { "evritro_46x46_16", Convert.FromBase64String(SecureReleaseIcon.Icon46x46) },
            { "evritro_46x46_24", Convert.FromBase64String(SecureReleaseIcon.Icon46x46) },
            { "evritro_66x66_16", Convert.FromBase64String(SecureReleaseIcon.Icon66x66) },
            { "evritro_66x66_24", Convert.FromBase64String(SecureReleaseIcon.Icon66x66) },
            { "hp_16x14_16", Convert.FromBase64String(HpSecurePrintIcon.Icon16x14) },
            { "hp_46x46_16", Convert.FromBase64String(HpSecurePrintIcon.Icon46x46) },
            { "hp_46x46_24", Convert.FromBase64String(HpSecurePrintIcon.Icon46x46) },
            { "hp_66x66_16", Convert.FromBase64String(HpSecurePrintIcon.Icon66x66) },
            { "hp_66x66_24", Convert.FromBase64String(HpSecurePrintIcon.Icon66x66) }
        };

        public static readonly Dictionary<string, byte[]> EvritroBase64EncodedIcons = new Dictionary<string, byte[]>
        {
            { "evritro_16x14", Convert.FromBase64String(SecureReleaseIcon.Icon16x14) },
            { "evritro_46x46", Convert.FromBase64String(SecureReleaseIcon.Icon46x46) },
            { "evritro_66x66", Convert.FromBase64String(SecureReleaseIcon.Icon66x66) },
            { "evritro_90x90", Convert.FromBase64String(SecureReleaseIcon.Icon90x90) },
            { "evritro_140x140", Convert.FromBase64String(SecureReleaseIcon.Icon140x140) },
            { "evritro_179x179", Convert.FromBase64String(SecureReleaseIcon.Icon179x179) },
            { "evritro_default", Convert.FromBase64String(SecureReleaseIcon.Icon90x90) }
        };

        public static readonly Dictionary<string, byte[]> HPBase64EncodedIcons = new Dictionary<string, byte[]>
        {
            { "hp_16x14", Convert.FromBase64String(HpSecurePrintIcon.Icon16x14) },
            { "hp_46x46", Convert.FromBase64String(HpSecurePrintIcon.Icon46x46) },
            { "hp_66x66", Convert.FromBase64String(HpSecurePrintIcon.Icon66x66) },
            { "hp_90x90", Convert.FromBase64String(HpSecurePrintIcon.Icon90x90) },
            { "hp_140x140", Convert.FromBase64String(HpSecurePrintIcon.Icon140x140) },
            { "hp_179x179", Convert.FromBase64String(HpSecurePrintIcon.Icon179x179) },
            { "hp_default", Convert.FromBase64String(HpSecurePrintIcon.Icon90x90) }
        };
    }
}
