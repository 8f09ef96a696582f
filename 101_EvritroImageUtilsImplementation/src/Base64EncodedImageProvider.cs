/*
 * Produces home screen icon bytes for a device panel, either by decoding embedded Base64 icon
 * constants or by re-encoding an image file as GIF. The two attribute-driven methods read the
 * theme and control panel ids from key/value pairs. They ask IconAttributeProvider for that
 * panel's icon size and bit depth, then build a dictionary key from the brand prefix and those
 * numbers. The Brand property, set in the constructor, chooses between two parallel sets of icon
 * constants and key prefixes. Every public method returns a GenericResult and catches its own
 * exceptions, logging through the optional Logger, so a failure shows up as Success false with
 * Error and Exception filled rather than as a thrown exception.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Evritro.Image.Utils.App_GlobalResources;
using Evritro.Image.Utils.Constants;
using Evritro.Image.Utils.Enums;
using Evritro.Image.Utils.Interface;

namespace Evritro.Image.Utils.Implementation
{
    public class Base64EncodedImageProvider : IBase64EncodedImageProvider
    {
        /// <summary>
        /// Optional; when it is null, every log call below is skipped rather than throwing.
        /// </summary>
        public ILogger Logger { get; set; }
        /// <summary>
        /// Chooses the icon set and key prefix: the default brand uses "evritro" and
        /// SecureReleaseIcon, and the other checked value uses "hp" and
        /// Constants.HpSecurePrintIcon.
        /// </summary>
        public Brand Brand { get; set; }

        /// <summary>
        /// Both arguments are optional, so a bare constructor gives no logging and the default
        /// brand.
        /// </summary>
        public Base64EncodedImageProvider(ILogger logger = null, Brand brand = Brand.Evritro)
        {
            Logger = logger;
            Brand = brand;
        }

        /// <summary>
        /// Picks a brand icon keyed by size and bit depth, for example "evritro_66x66_16". If no
        /// keyed icon is found, it falls back to the brand's default icon. The scaleDown argument
        /// is not used here.
        /// </summary>
        public GenericResult GetHomeScreenIconAsByteArray(OXPd.Common.KeyValuePair[] uiAttributes, out byte[] imageAsByteArray, bool scaleDown = false)
        {
            var result = new GenericResult();
            imageAsByteArray = null;
            // These defaults apply when uiAttributes lacks a themeid or controlpanelid pair; with
            // both missing, the lookup resolves to the Opus photonr entry and the key
            // "evritro_140x140_16".
            var themeId = "opus";
            var controlPanelId = "photonr";
            var brandPrefix = Brand == Brand.HewlettPackard ? "hp" : "evritro";
            // Preset so that the fallback message and default lookup below still have a key if an
            // exception is thrown before the real key is built.
            var iconKey = $"{brandPrefix}_default";
            try
            {
                // Keys match case-insensitively and a later duplicate overwrites an earlier one,
                // while values are kept as given. A null uiAttributes or a pair with a null key
                // throws here, and the catch then leads to the default icon.
                foreach (OXPd.Common.KeyValuePair keyValuePair in uiAttributes)
                {
                    if (keyValuePair.key.ToLower().Equals("themeid"))
                        themeId = keyValuePair.valueString;
                    else if (keyValuePair.key.ToLower().Equals("controlpanelid"))
                        controlPanelId = keyValuePair.valueString;
                }

                // Returns null for a control panel missing from the theme's table, so the key line
                // below throws NullReferenceException and the catch path ends in the default icon.
                var atts = IconAttributeProvider.GetIconAttributes(themeId, controlPanelId);

                if (Brand == Brand.HewlettPackard)
                    brandPrefix = "hp";
                // A worked example is the Opus theme on "pulsar" with the default brand, which
                // gives "evritro_140x140_24".
                iconKey = $"{brandPrefix}_{atts.Height}x{atts.Width}_{atts.BitsPerPixel}";

                // The icon table is chosen by a case-insensitive match of the theme id against
                // "opus", and any other theme id uses the Windjammer table. TryGetValue's result
                // becomes Success, and a miss leaves imageAsByteArray null until the fallback.
                result.Success = themeId.ToLower().Equals("opus") 
                    ? Base64EncodedIcons.OpusBase64EncodedIcons.TryGetValue(iconKey, out imageAsByteArray)
                    : Base64EncodedIcons.WindjammerBase64EncodedIcons.TryGetValue(iconKey, out imageAsByteArray);

                // Only a keyed icon that was found returns from here, with Error still null.
                if (result.Success)
                    return result;
                               
            }
            catch (Exception ex)
            {
                Error($"Exception caught in {nameof(Base64EncodedImageProvider)}.{nameof(GetImageAsByteArray)}(KeyValuePair[] uiAttributes, out byte[] imageAsByteArray, bool scaleDown = false)");
                Error(ex.Message);
                Error(ex.StackTrace);
                // The fallback step below replaces this message, so only Exception keeps the
                // cause.
                result.Error = $@"{GlobalResource.ERROR_GETTING_BYTE_ARRAY}";
                result.Exception = ex;
                result.Success = false;
            }
            // Reached after a missed lookup or a caught exception. Success is already false on
            // both paths and nothing sets it true again, so when the default lookup succeeds the
            // caller gets Success false together with the default icon's bytes.
            result.Error = $"{nameof(Base64EncodedImageProvider)}.{nameof(GetImageAsByteArray)}() was unable to get a valid icon for {iconKey}, returning default image.";
            Error(result.Error);
            try
            {
                // The default key is always looked up in the Opus table, whatever the theme; its
                // TryGetValue result is discarded, so a missing default leaves imageAsByteArray
                // null.
                iconKey = $"{brandPrefix}_default";
                Base64EncodedIcons.OpusBase64EncodedIcons.TryGetValue(iconKey, out imageAsByteArray);
            }
            catch (Exception ex)
            {
                Error("Exception caught in Base64EncodedImageProvider.GetImageAsByteArray() getting default icon.");
                Error(ex.Message);
                Error(ex.StackTrace);
                result.Error = $@"{GlobalResource.ERROR_GETTING_BYTE_ARRAY}";
                result.Exception = ex;
                result.Success = false;
            }
            return result;
        }

        /// <summary>
        /// Selects an embedded Base64 icon constant from the presentation, profile, usage and
        /// brand, and decodes it with Convert.FromBase64String; a malformed constant throws
        /// FormatException, which the catch reports. scaleDown only changes the result for the Wj15
        /// profile.
        /// </summary>
        public GenericResult GetImageAsByteArray(UiProfile uiProfile, UiPresentation uiPresentation, ImageUsage imageUsage, out byte[] imageAsByteArray, bool scaleDown = false)
        {
            var result = new GenericResult();
            imageAsByteArray = null;
            try
            {
                switch (uiPresentation)
                {
                    // The Windjammer presentation ignores uiProfile and imageUsage and returns the
                    // brand's WjAll icon.
                    case UiPresentation.Windjammer:
                        if (Brand == Brand.Evritro)
                        {
                            imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.WjAll);
                        }
                        else if (Brand == Brand.HewlettPackard)
                        {
                            imageAsByteArray = Convert.FromBase64String(Constants.HpSecurePrintIcon.WjAll);
                        }
                        break;
                    case UiPresentation.Omni:
                        // Under Omni, an icon comes back only for HomeScreenIcon usage with one of
                        // the listed profiles; any other usage or profile reaches the final else
                        // and fails.
                        if (uiProfile == UiProfile.Mf07 && imageUsage == ImageUsage.HomeScreenIcon)
                        {
                            if (Brand == Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.Omni64PxPumpkin);
                            }
                            else if (Brand == Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(Constants.HpSecurePrintIcon.Omni64X64);
                            }
                        }
                        else if (uiProfile == UiProfile.Mf15 && imageUsage == ImageUsage.HomeScreenIcon)
                        {
                            if (Brand == Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.Omni90PxPumpkin);
                            }
                            else if (Brand == Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(Constants.HpSecurePrintIcon.Omni90X90);
                            }
                        }
                        else if (uiProfile == UiProfile.Wj15 && imageUsage == ImageUsage.HomeScreenIcon)
                        {
                            if (Brand == Brand.Evritro)
                            {
                                // With scaleDown true, the Omni90 constant is used instead of the
                                // Omni140 one.
                                imageAsByteArray = scaleDown
                                    ? Convert.FromBase64String(SecureReleaseIcon.Omni90PxPumpkin)
                                    : Convert.FromBase64String(SecureReleaseIcon.Omni140PxPumpkin);
                            }
                            else if (Brand == Brand.HewlettPackard)
                            {
                                imageAsByteArray = scaleDown
                                    ? Convert.FromBase64String(Constants.HpSecurePrintIcon.Omni90X90)
                                    : Convert.FromBase64String(Constants.HpSecurePrintIcon.Omni140X140);
                            }
                        }
                        else if (uiProfile == UiProfile.Wj21 && imageUsage == ImageUsage.HomeScreenIcon)
                        {
                            if (Brand == Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.WjAll);
                            }
                            else if (Brand == Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(Constants.HpSecurePrintIcon.WjAll);
                            }
                        }
                        else if (uiProfile == UiProfile.Wj26 && imageUsage == ImageUsage.HomeScreenIcon)
                        {
                            if (Brand == Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.WjAll);
                            }
                            else if (Brand == Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(Constants.HpSecurePrintIcon.WjAll);
                            }
                        }
                        else if (uiProfile == UiProfile.Wj27 && imageUsage == ImageUsage.HomeScreenIcon)
                        {
                            if (Brand == Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.Omni90PxPumpkin);
                            }
                            else if (Brand == Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(Constants.HpSecurePrintIcon.Omni90X90);
                            }
                        }
                        else if (uiProfile == UiProfile.Wj40 && imageUsage == ImageUsage.HomeScreenIcon)
                        {
                            // Wj40 returns its own error message rather than the generic
                            // invalid-profile one, and no bytes are set.
                            result.Success = false;
                            result.Error = $@"{GlobalResource.ERROR_NO_ICON_FOR_WJ40}";
                            Error($"Error in {nameof(Base64EncodedImageProvider)}.{nameof(GetImageAsByteArray)}(uiProfile, uiPresentation, imageUsage, out mageAsByteArray) {result.Error}");
                            return result;
                        }
                        else
                        {
                            result.Success = false;
                            result.Error = $@"{GlobalResource.ERROR_INVALID_UI_PROFILE}";
                            Error($"Error in {nameof(Base64EncodedImageProvider)}.{nameof(GetImageAsByteArray)}(uiProfile, uiPresentation, imageUsage, out mageAsByteArray) {result.Error}");
                            return result;
                        }
                        break;
                }
                // Set on every path that falls through the switch, including a presentation with
                // no case or a brand other than the two checked; on those paths imageAsByteArray
                // stays null.
                result.Success = true;
            }
            catch (Exception ex)
            {
                Error($"Exception caught in {nameof(Base64EncodedImageProvider)}.{nameof(GetImageAsByteArray)}(UiProfile uiProfile, UiPresentation uiPresentation, ImageUsage imageUsage, out byte[] imageAsByteArray)");
                Error(ex.Message);
                Error(ex.StackTrace);
                result.Error = $@"{GlobalResource.ERROR_GETTING_BYTE_ARRAY}";
                result.Exception = ex;
                result.Success = false;
            }

            return result;
        }

        /// <summary>
        /// Loads an image file through System.Drawing and re-encodes it as GIF whatever its source
        /// format, returning the GIF bytes. A missing file or an unreadable image throws inside the
        /// try and comes back as Success false with the exception attached.
        /// </summary>
        public GenericResult GetImageAsByteArray(string filePath, out byte[] imageAsByteArray)
        {
            var result = new GenericResult();
            imageAsByteArray = null;
            try
            {
                // A null or empty path returns an error with no Exception and no logging.
                if (string.IsNullOrEmpty(filePath))
                {
                    result.Success = false;
                    result.Error = GlobalResource.IMAGE_PATH_NOT_PROVIDED;
                    return result;
                }
                using (var finalIconImage = System.Drawing.Image.FromFile(filePath))
                using (var ms = new MemoryStream())
                {
                    finalIconImage.Save(ms, ImageFormat.Gif);
                    var imageBytes = new byte[ms.Length];
                    // Save leaves the stream at its end, so without this rewind Read would copy
                    // nothing and the array would stay all zeros.
                    ms.Position = 0;
                    // One Read on a MemoryStream returns all of its remaining bytes; the int cast
                    // limits the image to about 2 GB.
                    ms.Read(imageBytes, 0, (int)ms.Length);
                    imageAsByteArray = imageBytes;
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                Error($"Exception caught in {nameof(Base64EncodedImageProvider)}.{nameof(GetImageAsByteArray)}(string filePath, out byte[] imageAsByteArray)");
                Error(ex.Message);
                Error(ex.StackTrace);
                // Unlike the other catch blocks, this message names the failing file.
                result.Error = $@"{GlobalResource.ERROR_GETTING_BYTE_ARRAY} - File: {filePath}";
                result.Exception = ex;
                result.Success = false;
            }

            return result;
        }

        /// <summary>
        /// Works like GetHomeScreenIconAsByteArray but also reads userinterfaceid. Windjammer, the
        /// default, returns the brand's WjAll icon. Omni looks up a size-only key, such as
        /// "evritro_90x90" for theme opus and panel stp, in the brand's own table. The attribute
        /// lookup runs before this branch, so an unknown control panel fails even on the Windjammer
        /// path.
        /// </summary>
        public GenericResult GetHomeScreenIconByTypeAsByteArray(OXPd.Common.KeyValuePair[] uiAttributes, out byte[] imageAsByteArray)
        {
            var result = new GenericResult();
            imageAsByteArray = null;
            var themeId = "opus";
            var controlPanelId = "photonr";
            var brandPrefix = "evritro";
            var uiPresentation = UiPresentation.Windjammer;
            try
            {
                foreach (OXPd.Common.KeyValuePair keyValuePair in uiAttributes)
                {
                    if (keyValuePair.key.ToLower().Equals("themeid"))
                        themeId = keyValuePair.valueString;
                    else if (keyValuePair.key.ToLower().Equals("controlpanelid"))
                        controlPanelId = keyValuePair.valueString;
                    else if (keyValuePair.key.ToLower().Equals("userinterfaceid"))
                        uiPresentation = keyValuePair.valueString.Equals("Omni") 
                            ? UiPresentation.Omni
                            : UiPresentation.Windjammer;
                }

                var atts = IconAttributeProvider.GetIconAttributes(themeId, controlPanelId);

                if (Brand == Brand.HewlettPackard)
                    brandPrefix = "hp";
                var iconKey =
                    $"{brandPrefix}_{atts.Height}x{atts.Width}";

                if (uiPresentation == UiPresentation.Windjammer)
                {
                    if (Brand == Brand.Evritro)
                    {
                        imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.WjAll);
                    }
                    else if (Brand == Brand.HewlettPackard)
                    {
                        imageAsByteArray = Convert.FromBase64String(Constants.HpSecurePrintIcon.WjAll);
                    }
                    result.Success = true;
                }
                else if (uiPresentation == UiPresentation.Omni)
                {
                    // A Brand other than the two checked leaves Success false and the array null,
                    // with no error message.
                    if (Brand == Brand.Evritro)
                    {
                        result.Success = Base64EncodedIcons.EvritroBase64EncodedIcons.TryGetValue(iconKey,
                            out imageAsByteArray);
                    }
                    else if (Brand == Brand.HewlettPackard)
                    {
                        result.Success = Base64EncodedIcons.HPBase64EncodedIcons.TryGetValue(iconKey,
                            out imageAsByteArray);
                    }
                }
            }
            catch (Exception ex)
            {
                Error($"Exception caught in {nameof(Base64EncodedImageProvider)}.{nameof(GetHomeScreenIconByTypeAsByteArray)}(KeyValuePair[] uiAttributes, out byte[] imageAsByteArray)");
                Error(ex.Message);
                Error(ex.StackTrace);
                result.Error = $@"{GlobalResource.ERROR_GETTING_BYTE_ARRAY}";
                result.Exception = ex;
                result.Success = false;
            }
                return result;
        }

        /// <summary>
        /// Turns a hex string into bytes two digits at a time: "0aff" uses indexes 0 and 2 to give
        /// {0x0A, 0xFF}. An odd length makes the last Substring throw ArgumentOutOfRangeException,
        /// and a null string throws on Length.
        /// </summary>
        private byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
        }
        /// <summary>
        /// These logging helpers use a null-conditional call, so with no Logger their messages are
        /// dropped.
        /// </summary>
        private void Debug(string msg)
        {
            Logger?.Debug(msg);
        }

        private void Warn(string msg)
        {
            Logger?.Warn(msg);
        }

        private void Error(string msg)
        {
            Logger?.Error(msg);
        }

    }
}
