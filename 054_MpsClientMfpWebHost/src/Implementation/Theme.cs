/*
 * Builds display themes from theme data. It sorts the flat key/value map by key prefix into
 * colour, image, vendor-logo and finishing-image maps, and puts the colour values into CSS
 * placeholders. BuildTheme produces a Theme instance, and GetVendorOrDefaultLogoImage then picks a
 * logo from the maps it filled. BuildLocalizedTheme separately builds per-language string maps: it
 * fills in en-US from the base theme's "res_" entries and strips that prefix from every key.
 */
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Mps.Client.Mfp.WebHost.Implementation
{
    public class Theme
    {
        #region Public Members

        public string Name { get; set; }

        public string Version { get; set; }

        public string Css { get; set; }

        public Dictionary<string, string> ColorValues { get; set; }

        public Dictionary<string, object> ImageSourceValues { get; set; }

        public Dictionary<string, object> VendorLogoImageSourceValues { get; set; }

        public Dictionary<string, string> FinishingOptionsImageSourceValues { get; set; }

        /// <summary>
        /// Starts as an empty map; BuildTheme fills neither this nor Version.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> StringOverrides = new Dictionary<string, Dictionary<string, string>>();

        #endregion Public Members

        #region Const

        private const string colorValuePrefix               = "color_";
        private const string imageSourceValuePrefix         = "img_";
        /// <summary>
        /// This key and the vendor-logo key both also start with imageSourceValuePrefix, so
        /// BuildTheme has to exclude them from the general image map explicitly.
        /// </summary>
        private const string finishingOptionsImageSourceValuePrefix = "img_finishing_";
        private const string vendorLogoImageSourceValuePrefix = "img_vendor_logo_";
        private const string stringOverridePrefix = "res_";
        private const string EnglishLanguageCode = "en-US";
        #endregion Const

        /// <summary>
        /// Extract theme name, color values, and image locations from raw D/B theme
        /// and update the iMFP CSS with colors from iMFP theme.
        /// </summary>
        /// <param name="themeSource">Representation of D/B theme</param>
        /// <param name="themeName">Name of theme</param>
        /// <param name="unstyledCss">Unstyled CSS from as-installed iMFP application.</param>
        /// <returns></returns>
        public static Theme BuildTheme(ThemeResponse themeSource, string themeName, string unstyledCss)
        {
            // A null source or null Mfp map yields a Theme whose dictionaries, Name and Css are
            // all null.
            if (themeSource != null && themeSource.Mfp != null)
            {
                Dictionary<string, string> themeValues = themeSource.Mfp;

                var colorValues = themeValues.Where(p => p.Key.StartsWith(colorValuePrefix)).ToDictionary(p => p.Key, p => p.Value);
                // Prefix tests are case-sensitive. A key like "img_finishing_staple" lands only in
                // the finishing map, and "img_logo" only in the general map.
                var imageSourceValues = themeValues.Where(p => p.Key.StartsWith(imageSourceValuePrefix)
                                                            && !p.Key.StartsWith(finishingOptionsImageSourceValuePrefix)
                                                            && !p.Key.StartsWith(vendorLogoImageSourceValuePrefix))
                                                            .ToDictionary(p => p.Key, p => p.Value as object);
                var vendorLogoImageSourceValues = themeValues.Where(p => p.Key.StartsWith(vendorLogoImageSourceValuePrefix)).ToDictionary(p => p.Key, p => p.Value as object);

                var finishingOptionsImageSourceValues = themeValues.Where(p => p.Key.StartsWith(finishingOptionsImageSourceValuePrefix)).ToDictionary(p => p.Key, p => p.Value);

                // Only color_ entries change the CSS; image entries are passed through untouched.
                var css = UpdateCssWithColors(unstyledCss, colorValues);

                return new Theme() { Name = themeName, ColorValues = colorValues, FinishingOptionsImageSourceValues = finishingOptionsImageSourceValues, ImageSourceValues = imageSourceValues, VendorLogoImageSourceValues = vendorLogoImageSourceValues, Css = css };
            }

            return new Theme();
        }

        /// <summary>
        /// Local vendor theme has a stock logo image and a custom logo image.
        /// This method addresses that condition by overwritting the stock
        /// logo image with the local copy.
        /// </summary>
        /// <param name="vendor">From web token setup.</param>
        /// <returns>Image source.</returns>
        public string GetVendorOrDefaultLogoImage(string vendor)
        {
            // Precedence is the vendor-specific logo, then the vendor default, then the general
            // img_logo. Each lookup tolerates a null map, so an empty Theme returns null.
            var defaultLogoImage = GetImageFromKeyName(ImageSourceValues, "img_logo");

            var vendorDefaultLogoImage = GetImageFromKeyName(VendorLogoImageSourceValues, "img_vendor_logo_default");

            // A null vendor concatenates to the bare prefix "img_vendor_logo_".
            var vendorLogoImage = GetImageFromKeyName(VendorLogoImageSourceValues, vendorLogoImageSourceValuePrefix + vendor);

            if (vendorLogoImage != null) { return vendorLogoImage; }

            if (vendorDefaultLogoImage != null) { return vendorDefaultLogoImage; }

            return defaultLogoImage;
        }

        public static Dictionary<string, Dictionary<string, string>> BuildLocalizedTheme(
            ThemeResponse themeResponse,
            LocalizedThemeResponse localizedThemeResponse)
        {
            Dictionary<string, Dictionary<string, string>> localizedThemes = new Dictionary<string, Dictionary<string, string>>();
            var defaultStringOverrides = GetDefaultStringOverrides(themeResponse);
            foreach (LocalizedTheme theme in localizedThemeResponse.Themes)
            {
                // If a language appears twice in the response, the last one is kept. The stored
                // map is the response's own dictionary, so the en-US step below changes it in
                // place.
                localizedThemes[theme.Language] = theme.Mfp;
            }

            StoreDefaultValuesIntoEnglishTheme(localizedThemes, themeResponse);

            localizedThemes = RemovePrefixForKeys(localizedThemes);
            return localizedThemes;
        }

        private static void StoreDefaultValuesIntoEnglishTheme(Dictionary<string, Dictionary<string, string>> stringOverrides, 
            ThemeResponse themeResponse)
        {
            var defaultValues = GetDefaultStringOverrides(themeResponse);

            // If en-US theme does not exist, default theme will be saved as en-US.
            if (!stringOverrides.TryGetValue(EnglishLanguageCode, out Dictionary<string, string> enTheme))
            {
                enTheme = new Dictionary<string, string>();
            }

            // Existing en-US entries win; defaults only fill keys that are absent.
            foreach (var key in defaultValues.Keys)
            {
                if (!enTheme.ContainsKey(key))
                {
                    enTheme[key] = defaultValues[key];
                }
            }
            stringOverrides[EnglishLanguageCode] = enTheme;
        }

        private static Dictionary<string, Dictionary<string, string>> RemovePrefixForKeys(Dictionary<string, Dictionary<string, string>> stringOverrides)
        {
            // The copy keeps the outer keys. Each inner map is then replaced by a new
            // prefix-stripped map, leaving the input's inner maps unchanged.
            Dictionary<string, Dictionary<string, string>> processed = stringOverrides.ToDictionary(entry => entry.Key, entry => entry.Value);

            foreach (var theme in stringOverrides)
            {
                processed[theme.Key] = UpdateKeysWithPrefix(theme.Value, stringOverridePrefix);
            }
            return processed;
        }

        private static Dictionary<string, string> UpdateKeysWithPrefix(Dictionary<string, string> original, string prefix)
        {
            // Example: "res_welcome" becomes "welcome" while "title" stays. If a map holds both
            // "res_x" and "x", ToDictionary throws ArgumentException on the duplicate key.
            return original.ToDictionary(kvp => kvp.Key.StartsWith(prefix) ? kvp.Key.Substring(prefix.Length) : kvp.Key, kvp => kvp.Value);

        }

        private static Dictionary<string, string> GetDefaultStringOverrides(ThemeResponse themeResponse)
        {
            var stringOverrideValues = new Dictionary<string, string>();

            if (themeResponse != null && themeResponse.Mfp != null)
            {
                // Keys keep their res_ prefix here; RemovePrefixForKeys strips it after merging.
                stringOverrideValues = themeResponse.Mfp.Where(p => p.Key.StartsWith(stringOverridePrefix)).ToDictionary(p => p.Key, p => p.Value);
            }

            return stringOverrideValues;
        }

        private static string GetImageFromKeyName(Dictionary<string, object> imageCollection, string keyName)
        {
            if (imageCollection != null && imageCollection.ContainsKey(keyName))
            {
                // Values are stored as object and turned into text with ToString.
                return imageCollection[keyName].ToString();
            }

            return null;
        }

        private static string UpdateCssWithColors(string css, Dictionary<string, string> colorValues)
        {
            foreach (var colorValue in colorValues)
            {
                css = UpdateCss(colorValue.Key, colorValue.Value, css);
            }

            return css;
        }

        private static string UpdateCss(string key, string value, string css)
        {
            // The key goes straight into the pattern, and \b stops matches inside longer names.
            // With key color_primary, "@color_primary;" is replaced but "@color_primary_dark" is
            // not, since '_' counts as a word character.
            return Regex.Replace(css, "@" + key + @"\b", value);
        }
    }
}
