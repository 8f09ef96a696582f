/*
 * Reads UI information through a UI configuration proxy and interprets it. It decides whether the
 * display is a touch display, maps the look-and-feel string to a DeviceUserInterface value, and
 * parses the UI attribute pairs into a GetUiAttributesResult. Parsing in GetUiAttributes is
 * case-sensitive on keys, while the touch-display check is not.
 */
using System;
using System.Linq;
using OXPd.Helpers;
using OXPd.Common;
using ElteLix.Mfp.Utils.Oxpd.Enum;
using ElteLix.Mfp.Utils.Oxpd.Interface;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    public class UserInterfaceHelper : IUserInterfaceHelper
    {
        /// <summary>
        /// Determine if the target MFD has a Touch Display.
        /// </summary>
        /// <param name="uiAttributes">{KeyValuePair() key:controlPanelId valueString:CCPIXX}</param>
        /// <returns>bool</returns>
        public bool DeviceHasTouchDisplay(KeyValuePair[] uiAttributes)
        {
            // Keys are compared case-insensitively and the first controlPanelId wins. For example,
            // "CCPI27" contains "ccpi" and yields false, while "equinox" yields true. If no such
            // key exists, the result is false.
            foreach (var kvp in uiAttributes)
            {
                if (kvp.key.ToLower().Equals("controlpanelid"))
                {
                    return !kvp.valueString.ToLower().Contains("ccpi");
                }
            }
            return false;
        }

        /// <summary>
        /// Determine if the target MFD has a Touch Display.
        /// </summary>
        /// <param name="uiConfigurationProxy">IUIConfigurationProxy</param>
        /// <returns>bool</returns>
        public bool DeviceHasTouchDisplay(IUIConfigurationProxy uiConfigurationProxy)
        {
            // Fetches the attributes from the device on every call, then applies the array
            // overload.
            return DeviceHasTouchDisplay(uiConfigurationProxy.GetUIAttributes());
        }

        /// <summary>
        ///  Determine the DeviceUserInterface of the target MFD.
        /// </summary>
        /// <param name="uiConfigurationProxy"></param>
        /// <returns>DeviceUserInterface platform</returns>
        public DeviceUserInterface GetDeviceUiClass(IUIConfigurationProxy uiConfigurationProxy)
        {
            // Exact match ignoring case, so "wj2.7" gives Wj27, but "WJ2.7.1" or any other string
            // falls through to Unknown.
            var uiProfile = uiConfigurationProxy.GetUIProfile();
            if (string.Compare(uiProfile.lookAndFeel, "WJ1.5", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DeviceUserInterface.Wj15;
            }
            if (string.Compare(uiProfile.lookAndFeel, "WJ2.6", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DeviceUserInterface.Wj26;
            }
            if (string.Compare(uiProfile.lookAndFeel, "WJ2.7", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DeviceUserInterface.Wj27;
            }
            if (string.Compare(uiProfile.lookAndFeel, "MF1.0", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DeviceUserInterface.Mf10;
            }
            if (string.Compare(uiProfile.lookAndFeel, "MF1.5", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DeviceUserInterface.Mf15;
            }
            if (string.Compare(uiProfile.lookAndFeel, "WJ4.0", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DeviceUserInterface.Wj40;
            }

            return DeviceUserInterface.Unknown;
        }

        /// <summary>
        /// Gets the UIAttributes
        /// </summary>
        /// <param name="uiConfigurationProxy"></param>
        /// <returns>GetUiAttributesResult</returns>
        public IGetUiAttributesResult GetUiAttributes(IUIConfigurationProxy uiConfigurationProxy)
        {
            var result = new GetUiAttributesResult();
            var uiAttributes = uiConfigurationProxy.GetUIAttributes();
            // With fewer than four pairs, the received keys are joined with spaces, for example
            // "isColor themeId ", and a NotSupportedException carrying them is thrown.
            if (uiAttributes.Length < 4)  // The spec says that the first 4 attributes are mandatory so...
            {
                var kvps = uiAttributes.Aggregate(string.Empty, (current, item) => current + (item.key + " "));
                throw new NotSupportedException(string.Format("The device query returned too few attributes: {0}.", kvps));
            }

            result.UiAttributesKvp = uiAttributes;
            // Keys must match exactly, including case. Unknown keys are ignored, and a repeated
            // key overwrites the earlier value.
            foreach (var kvp in uiAttributes)
            {
                if (kvp.key.Equals("buttonIconHeight"))
                {
                    // Convert.ToInt32 throws FormatException for non-numeric text and returns 0
                    // for null.
                    result.ButtonIconHeight = Convert.ToInt32(kvp.valueString);
                }
                else if (kvp.key.Equals("buttonIconWidth"))
                {
                    result.ButtonIconWidth = Convert.ToInt32(kvp.valueString);
                }
                else if (kvp.key.Equals("isColor"))
                {
                    // Case-insensitive substring test, so "Yes" or "YES" give true and anything
                    // else gives false.
                    result.IsColor = kvp.valueString.ToLower().Contains("yes");
                }
                else if (kvp.key.Equals("iconFormatsSupported"))
                {
                    result.IconFormatsSupported = kvp.valueString;
                }
                else if (kvp.key.Equals("userInterfaceId"))
                {
                    // Case-sensitive substring tests in this order. A value matching none of them
                    // leaves UserInterfaceId at its default.
                    if (kvp.valueString.Contains("CloudUI"))
                    {
                        result.UserInterfaceId = UserInterfaceId.CloudUi;
                    }
                    else if (kvp.valueString.Contains("Winforms"))
                    {
                        result.UserInterfaceId = UserInterfaceId.Winforms;
                    }
                    else if (kvp.valueString.Contains("Omni"))
                    {
                        result.UserInterfaceId = UserInterfaceId.Omni;
                    }
                }
                else if (kvp.key.Equals("controlPanelId"))
                {
                    result.ControlPanelId = kvp.valueString;
                }
                else if (kvp.key.Equals("themeId"))
                {
                    // Same pattern: an unrecognized theme leaves ThemeId at its default.
                    if (kvp.valueString.Contains("Windjammer"))
                    {
                        result.ThemeId = ThemeId.Windjammer;
                    }
                    else if (kvp.valueString.Contains("Opus"))
                    {
                        result.ThemeId = ThemeId.Opus;
                    }
                }
            }

            return result;
        }
    }
}
