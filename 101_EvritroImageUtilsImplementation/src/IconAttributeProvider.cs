/*
 * Maps a theme id and a control panel id to the icon specification that a device panel expects.
 * Two static dictionaries, one for the Windjammer theme and one for Opus, each hold one attribute
 * object per lowercase control panel id. GetIconAttributes picks the dictionary from the theme and
 * looks the panel up in it. Base64EncodedImageProvider turns the returned height, width and bit
 * depth into icon keys, so changing a number here changes which embedded icon is looked up. A
 * panel with no entry yields null rather than an exception.
 */
using System;
using System.Collections.Generic;
using Evritro.Image.Utils.Enums;
using Evritro.Image.Utils.Interface;

namespace Evritro.Image.Utils.Implementation
{
    /// <summary>
    /// Has only static members, so an instance carries no state.
    /// </summary>
    public class IconAttributeProvider
    {
        /// <summary>
        /// Eight Windjammer panels are 66x66, stp and quasar are 46x46, and ccpi is 16 high by 14
        /// wide; pulsar, pulsarkb and quasar use 24 bits and the rest use 16. Keys are lowercase
        /// because the default case-sensitive comparer is used and lookups lowercase the id. Since
        /// the provider's key puts Height before Width, ccpi under the default brand gives
        /// "evritro_16x14_16".
        /// </summary>
        private static readonly Dictionary<string, IIconAttributes> IconAttributesWindjammer = new Dictionary
            <string, IIconAttributes>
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
                    "evritro",
                    new IconAttributes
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

        /// <summary>
        /// In Opus, photonr, photonrkb, evritro and pharoskb are 140x140 at 16 bits, and pulsar and
        /// pulsarkb are 140x140 at 24 bits. stp is 90x90 at 16 bits; quasar, quantum, ripken and
        /// ccpi27 are 90x90 at 24 bits; phantom, phantomkb and aurora are 179x179 at 24 bits. For
        /// example, stp gives "evritro_90x90_16" and aurora gives "evritro_179x179_24".
        /// </summary>
        private static readonly Dictionary<string, IIconAttributes> IconAttributesOpus = new Dictionary
            <string, IIconAttributes>
            {
                {
                    "photonr",
                    new IconAttributes
                    {
                        Height = 140,
                        Width = 140,
                        IsColor = true,
                        SupportedFormats = "gif, bmp, jpeg, png",
                        BitsPerPixel = 16
                    }
                },
                {
                    "photonrkb",
                    new IconAttributes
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
                    "pulsar",
                    new IconAttributes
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
                    "ripken",
                    new IconAttributes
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
                }
            };

        /// <summary>
        /// Both ids are lowercased before use, so matching is case-insensitive. A null themeId or
        /// controlPanelId throws NullReferenceException out of this method, and both provider
        /// callers catch it inside their try blocks.
        /// </summary>
        public static IIconAttributes GetIconAttributes(string themeId, string controlPanelId)
        {
            IIconAttributes iconAttributes;
            // Only "windjammer", in any case, selects the Windjammer table; every other theme id,
            // including an empty string or an unrecognised name, uses the Opus table. For example,
            // theme "Windjammer" with panel "STP" gives 46x46, while theme "custom" with the same
            // panel gives 90x90.
            switch (themeId.ToLower().Equals("windjammer") ? ThemeId.Windjammer : ThemeId.Opus)
            {
                case ThemeId.Windjammer:
                    // TryGetValue leaves iconAttributes null on a miss, and that null is returned
                    // unchanged.
                    IconAttributesWindjammer.TryGetValue(controlPanelId.ToLower(), out iconAttributes);
                    break;
                case ThemeId.Opus:
                    // The same rule applies for Opus: a panel such as orianikb, which only the
                    // Windjammer table lists, returns null here.
                    IconAttributesOpus.TryGetValue(controlPanelId.ToLower(), out iconAttributes);
                    break;
                case ThemeId.Unknown:
                    throw new ArgumentOutOfRangeException(nameof(themeId), themeId, null);
                default:
                    throw new ArgumentOutOfRangeException(nameof(themeId), themeId, null);
            }
            // The returned object is the instance stored in the static table, so every caller for
            // the same theme and panel shares it, and a change made through its setters would be
            // seen by later lookups.
            return iconAttributes;
        }
    }
}
