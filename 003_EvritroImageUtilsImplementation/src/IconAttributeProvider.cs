/*
 * Maps a device theme and control panel id to the icon size, color and format details that panel
 * expects. Two static tables, one for the Windjammer theme and one for Opus, hold these details
 * keyed by lowercase control panel id. A single static lookup chooses the table from the theme and
 * the entry from the panel. Base64EncodedImageProvider turns the Height, Width and BitsPerPixel of
 * the returned entry into the keys it uses to find icon bytes.
 */
using Evritro.Image.Utils.Enums;
using Evritro.Image.Utils.Interface;
using System;
using System.Collections.Generic;

namespace Evritro.Image.Utils.Implementation
{
    /// <summary>
    /// The Windjammer table holds 66x66, 46x46 and 16x14 sizes, and the Opus table holds 140x140,
    /// 90x90 and 179x179. Some panel ids appear in only one table: orianikb, equinox and ccpi only
    /// in Windjammer, and quantum, ripken, ccpi27, phantom and aurora only in Opus. Keys must stay
    /// lowercase, because lookups lowercase the id before a case-sensitive dictionary match.
    /// </summary>
    public class IconAttributeProvider
    {
        // Inner key is a control panel type, the value IIconAttributes which holds the icon attributes
        private static readonly Dictionary<string, IIconAttributes> IconAttributesWindjammer = new Dictionary<string, IIconAttributes>
        {
            {
                "orianikb", new IconAttributes
                {
                    Height = 66,
                    Width = 66,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "photonr", new IconAttributes
                {
                    Height = 66,
                    Width = 66,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "photonrkb", new IconAttributes
                {
                    Height = 66,
                    Width = 66,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "evritro", new IconAttributes
                {
                    Height = 66,
                    Width = 66,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "pharoskb", new IconAttributes
                {
                    Height = 66,
                    Width = 66,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "pulsar", new IconAttributes
                {
                    Height = 66,
                    Width = 66,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "pulsarkb", new IconAttributes
                {
                    Height = 66,
                    Width = 66,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "equinox", new IconAttributes
                {
                    Height = 66,
                    Width = 66,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
             {
                "stp", new IconAttributes
                {
                    Height = 46,
                    Width = 46,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "quasar", new IconAttributes
                {
                    Height = 46,
                    Width = 46,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "ccpi", new IconAttributes
                {
                    Height = 16,
                    Width = 14,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            }
        };
        // Inner key is a control panel type, the value IIconAttributes which holds the icon attributes
        private static readonly Dictionary<string, IIconAttributes> IconAttributesOpus = new Dictionary<string, IIconAttributes>
        {
            {
                "photonr", new IconAttributes
                {
                    Height = 140,
                    Width = 140,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "photonrkb", new IconAttributes
                {
                    Height = 140,
                    Width = 140,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "evritro", new IconAttributes
                {
                    Height = 140,
                    Width = 140,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "pharoskb", new IconAttributes
                {
                    Height = 140,
                    Width = 140,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "pulsar", new IconAttributes
                {
                    Height = 140,
                    Width = 140,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "pulsarkb", new IconAttributes
                {
                    Height = 140,
                    Width = 140,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "stp", new IconAttributes
                {
                    Height = 90,
                    Width = 90,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 16
                }
            },
            {
                "quasar", new IconAttributes
                {
                    Height = 90,
                    Width = 90,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "quantum", new IconAttributes
                {
                    Height = 90,
                    Width = 90,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            }, 
            {
                "ripken", new IconAttributes
                {
                    Height = 90,
                    Width = 90,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "ccpi27", new IconAttributes
                {
                    Height = 90,
                    Width = 90,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "phantom", new IconAttributes
                {
                    Height = 179,
                    Width = 179,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "phantomkb", new IconAttributes
                {
                    Height = 179,
                    Width = 179,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "aurora", new IconAttributes
                {
                    Height = 179,
                    Width = 179,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            },
            {
                "aurorakb", new IconAttributes
                {
                    Height = 179,
                    Width = 179,
                    IsColor = true,
                    SupportedFormats = "gif, bmp, jpeg, png",
                    BitsPerPixel = 24
                }
            }
        };

        /// <summary>
        /// Returns the attributes for a panel under the given theme, or null when that theme's
        /// table lacks the panel. A null themeId or controlPanelId throws NullReferenceException
        /// from ToLower instead of returning null.
        /// </summary>
        public static IIconAttributes GetIconAttributes(string themeId, string controlPanelId)
        {
            // Stays null when the lookup below misses, which is how callers detect an unsupported
            // panel.
            IIconAttributes iconAttributes = null;

            // Only "windjammer" in any letter case picks the Windjammer table. Every other value,
            // including "opus", an empty string or an unknown theme, picks Opus; "foo" with panel
            // "pulsar" returns 140x140 at 24 bits.
            ThemeId id = themeId.ToLower().Equals("windjammer") ? ThemeId.Windjammer : ThemeId.Opus;

            switch (id)
            {
                case ThemeId.Windjammer:
                    // For example, "Pulsar" is lowercased to "pulsar" and gives 66x66 at 24 bits,
                    // while "aurora" is missing here and leaves the result null.
                    IconAttributesWindjammer.TryGetValue(controlPanelId.ToLower(), out iconAttributes);
                    break;
                case ThemeId.Opus:
                    // For example, "STP" gives 90x90 at 16 bits, while "ccpi" is missing here and
                    // gives null even though Windjammer has it.
                    IconAttributesOpus.TryGetValue(controlPanelId.ToLower(), out iconAttributes);
                    break;
                case ThemeId.Unknown:
                default:
                    // The first argument names the offending parameter, and the value is attached
                    // to the exception for diagnosis.
                    throw new ArgumentOutOfRangeException("themeId", themeId, null);
            }

            // The object returned is the table's own shared instance, since IconAttributes is a
            // class, so changes made through it affect every later lookup of that panel.
            return iconAttributes;
        }
    }
}
