/*
 * Turns device details into icon bytes for a home screen or user button, drawing on embedded
 * base64 icon strings, prebuilt icon tables and image files on disk. The two home-screen methods
 * read the theme, control panel and interface ids from the device's attribute pairs and ask
 * IconAttributeProvider for an icon size. They then build a lookup key from that size. The
 * profile-based method picks a fixed embedded icon by presentation, profile and brand, and the
 * file method re-encodes an image from disk. Each public method wraps its work in try/catch and
 * reports through a fresh GenericResult plus an out byte array.
 */
#region Usings

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using KeyValuePair = OXPd.Common.KeyValuePair;
using System.Collections.Generic;
using Evritro.Image.Utils.Constants;
using Evritro.Image.Utils.Interface;
using Evritro.Image.Utils.Enums;

#endregion

namespace Evritro.Image.Utils.Implementation
{
    /// <summary>
    /// No state is kept between calls apart from the two public properties, so one instance can
    /// serve many lookups as long as nobody changes Brand or Logger in the middle of them.
    /// </summary>
    public class Base64EncodedImageProvider : IBase64EncodedImageProvider
    {
        #region Public Properties

        /// <summary>
        /// Can be replaced at any time; the log helpers read it on each message.
        /// </summary>
        public ILogger Logger { get; set; }
        /// <summary>
        /// Read on every call, so changing it between calls switches the icon set. A value other
        /// than Evritro or HewlettPackard is keyed as "evritro" when keys are built, but it gets no
        /// image in branches that test Brand directly.
        /// </summary>
        public Enums.Brand Brand { get; set; }

        #endregion

        #region Public Methods       

        /// <summary>
        /// Logger may be null; every log helper checks it, so a provider built without a logger
        /// runs silently. Brand defaults to Evritro.
        /// </summary>
        public Base64EncodedImageProvider(ILogger logger = null, Enums.Brand brand = Enums.Brand.Evritro)
        {
            Logger = logger;
            Brand = brand;
        }

        /// <summary>
        /// Builds a key such as "evritro_140x140_16" from the device's theme and control panel and
        /// looks it up in the Opus or Windjammer icon table. On any miss or exception it falls back
        /// to "&lt;brand&gt;_default" from the Opus table. scaleDown is never read here.
        /// </summary>
        public GenericResult GetHomeScreenIconAsByteArray(KeyValuePair[] uiAttributes, out byte[] imageAsByteArray, bool scaleDown = false)
        {
            GenericResult result = new GenericResult();
            imageAsByteArray = null;
            //Set some defaults for opus
            String themeId = "opus"; //default UiAttribute for Opus
            // These defaults apply when the attributes carry no themeid or controlpanelid key.
            // With them, a Evritro provider asks for "evritro_140x140_16".
            String controlPanelId = "photonr"; //default UiAttribute for Opus
            // brandString becomes "hp" only for HewlettPackard. iconString is built before that
            // switch, so it reads "evritro_default" until the real key replaces it.
            String brandString = "evritro";
            String iconString = brandString + "_default";
            if (Brand == Enums.Brand.HewlettPackard)
            {
                brandString = "hp";
            }

            try
            {
                // A null uiAttributes array throws here and ends in the catch, which leads to the
                // default icon. Key matching ignores case, and when a key is repeated the last
                // pair wins.
                foreach (var uiAttribute in uiAttributes)
                {
                    // A null key or a null theme value throws inside the try, so it also ends in
                    // the default-icon path.
                    if (uiAttribute.key.ToLower().Equals("themeid"))
                        themeId = uiAttribute.valueString;
                    else if (uiAttribute.key.ToLower().Equals("controlpanelid"))
                        controlPanelId = uiAttribute.valueString;
                }

                // An unknown control panel gives null here, so the next line throws
                // NullReferenceException and the catch below leads to the default icon.
                IIconAttributes iconAttributes = IconAttributeProvider.GetIconAttributes(themeId, controlPanelId);
                // The Windjammer table gives "hp_66x66_24" for a pulsar panel under HP, and the
                // Opus table gives "evritro_90x90_16" for stp. Height comes before width, which
                // matters only for the 16x14 ccpi entry.
                iconString = $"{brandString}_{iconAttributes.Height}x{iconAttributes.Width}_{iconAttributes.BitsPerPixel}";


                // The table is chosen by a case-insensitive "opus" test, but GetIconAttributes
                // sends only "windjammer" to its Windjammer sizes. For a theme of "foo" with panel
                // "stp", Opus sizes give "evritro_90x90_16", and that key is then looked up in the
                // Windjammer icon table.
                result.Success = themeId.ToLower().Equals("opus") ? Base64EncodedIcons.OpusBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray) : Base64EncodedIcons.WindjammerBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray);

                if (result.Success)
                {
                    // A hit returns at once with Error left null.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The Error message set in this catch is replaced by the fallback message below,
                // but Exception keeps the caught exception.
                Error("Exception caught in Base64EncodedImageProvider.GetImageAsByteArray(KeyValuePair[] uiAttributes, out byte[] imageAsByteArray, bool scaleDown = false)");
                Error(ex.Message);
                Error(ex.StackTrace);
                result.Error = App_GlobalResources.GlobalResource.ERROR_GETTING_BYTE_ARRAY ?? "";
                result.Exception = ex;
                result.Success = false;
            }

            // Reached after a table miss or an exception. Success stays false from here on, even
            // when the default icon is found, so callers get Success false together with a usable
            // image.
            result.Error = $"Base64EncodedImageProvider.GetImageAsByteArray() was unable to get a valid icon for {iconString}, returning default image.";
            Error(result.Error);

            //Return a default image
            try
            {
                // brandString is "hp" for HP devices, so they get the HP default. The lookup always
                // goes to the Opus table.
                iconString = brandString + "_default";
                // A missing default key leaves imageAsByteArray null without changing the result.
                Base64EncodedIcons.OpusBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray);
            }
            catch (Exception ex)
            {
                Error("Exception caught in Base64EncodedImageProvider.GetImageAsByteArray() getting default icon.");
                Error(ex.Message);
                Error(ex.StackTrace);
                result.Error = App_GlobalResources.GlobalResource.ERROR_GETTING_BYTE_ARRAY ?? "";
                result.Exception = ex;
                result.Success = false;
            }            

            return result;

        }

        /// <summary>
        /// Returns a fixed embedded icon, decoded from base64, for the given presentation, profile,
        /// usage and brand. scaleDown matters only for an Omni Wj15 user button.
        /// </summary>
        public GenericResult GetImageAsByteArray(Enums.UiProfile uiProfile,
                                         Enums.UiPresentation uiPresentation,
                                         Enums.ImageUsage imageUsage,
                                         out byte[] imageAsByteArray, bool scaleDown = false)
        {
            GenericResult result = new GenericResult();
            imageAsByteArray = null;

            #region Windjammer Images   
            try
            {
                // A presentation other than Windjammer or Omni matches no case, so the image stays
                // null and, because Error stays null, the call still reports success.
                switch (uiPresentation)
                {
                    #region WJ Images
                    // Windjammer ignores uiProfile, imageUsage and scaleDown, and always gives the
                    // brand's WjAll icon.
                    case UiPresentation.Windjammer:

                        if (Brand == Enums.Brand.Evritro)
                        {
                            imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.WjAll);
                        }
                        else if(Brand == Enums.Brand.HewlettPackard)
                        {
                            imageAsByteArray = Convert.FromBase64String(HpSecurePrintIcon.WjAll);
                        }
                        
                        
                        break;
                    #endregion

                    #region Omni Images
                    case UiPresentation.Omni:

                        // Every Omni branch requires ImageUsage.UserButton. Any other usage falls
                        // through to the invalid-profile error, whatever the profile is.
                        if (uiProfile == UiProfile.Aficio303 && imageUsage == ImageUsage.UserButton)
                        {
                            if (Brand == Enums.Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.Omni64PxPumpkin);
                            }
                            else if (Brand == Enums.Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(HpSecurePrintIcon.Omni64X64);
                            }
                        }
                        else if (uiProfile == UiProfile.Mf15 && imageUsage == ImageUsage.UserButton)
                        {
                            if (Brand == Enums.Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.Omni90PxPumpkin);
                            }
                            else if (Brand == Enums.Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(HpSecurePrintIcon.Omni90X90);
                            }
                        }

                        else if (uiProfile == UiProfile.Wj15 && imageUsage == ImageUsage.UserButton)
                        {
                            if (Brand == Enums.Brand.Evritro) 
                            {
                                // For example, scaleDown true gives the 90px icon and false gives
                                // the 140px one; the HP branch makes the same choice.
                                imageAsByteArray = scaleDown ? Convert.FromBase64String(SecureReleaseIcon.Omni90PxPumpkin) : Convert.FromBase64String(SecureReleaseIcon.Omni140PxPumpkin);
                            }
                            else if (Brand == Enums.Brand.HewlettPackard)
                            {
                                imageAsByteArray = scaleDown ? Convert.FromBase64String(HpSecurePrintIcon.Omni90X90) : Convert.FromBase64String(HpSecurePrintIcon.Omni140X140);
                            }

                        }
                        else if ((uiProfile == UiProfile.Wj21) && imageUsage == ImageUsage.UserButton)
                        {
                            if (Brand == Enums.Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.WjAll);
                            }
                            else if(Brand == Enums.Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(HpSecurePrintIcon.WjAll);
                            }
                        }
                        else if (uiProfile == UiProfile.Wj26 && imageUsage == ImageUsage.UserButton)
                        {
                            if (Brand == Enums.Brand.Evritro)

                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.WjAll);
                            }
                            else if (Brand == Enums.Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(HpSecurePrintIcon.WjAll);
                            }
                        }
                        // Use the full image as this profile (Wj27) displays icons in the vertical menu (like a MF15)
                        else if (uiProfile == UiProfile.Wj27 && imageUsage == ImageUsage.UserButton)
                        {
                            if (Brand == Enums.Brand.Evritro)
                            {
                                imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.Omni90PxPumpkin);
                            }
                            else if (Brand == Enums.Brand.HewlettPackard)
                            {
                                imageAsByteArray = Convert.FromBase64String(HpSecurePrintIcon.Omni90X90);
                            }

                        }
                        else if (uiProfile == UiProfile.Wj40 && imageUsage == ImageUsage.UserButton)
                        {
                            // Wj40 fails on purpose with its own message and leaves the image
                            // null.
                            result.Success = false;
                            result.Error = App_GlobalResources.GlobalResource.ERROR_NO_ICON_FOR_WJ40 ?? "";
                            Error($"Error in Base64EncodedImageProvider.GetImageAsByteArray(uiProfile, uiPresentation, imageUsage, out mageAsByteArray) {result.Error}");

                        }
                        else
                        {
                            result.Success = false;
                            // The ?? "" keeps Error non-null even if the resource is missing, so
                            // the Success test below still sees a failure.
                            result.Error = App_GlobalResources.GlobalResource.ERROR_INVALID_UI_PROFILE ?? "";
                            Error($"Error in Base64EncodedImageProvider.GetImageAsByteArray(uiProfile, uiPresentation, imageUsage, out mageAsByteArray) {result.Error}");
                        }
                        break;
                    #endregion
                }
                //Assume success unless an error is set above
                result.Success = result.Error == null;
            }
            catch (Exception ex)
            {
                Error("Exception caught in Base64EncodedImageProvider.GetImageAsByteArray(UiProfile uiProfile, UiPresentation uiPresentation, ImageUsage imageUsage, out byte[] imageAsByteArray)");
                Error(ex.Message);
                Error(ex.StackTrace);
                // A FormatException from an undecodable icon string also ends here.
                result.Error = App_GlobalResources.GlobalResource.ERROR_GETTING_BYTE_ARRAY ?? "";
                result.Exception = ex;
                result.Success = false;
            }

            return result;
            #endregion

        }

        /// <summary>
        /// Like GetHomeScreenIconAsByteArray, but keys omit bits per pixel, and it also reads
        /// userinterfaceid to choose between the WjAll icon and the brand's own Evritro or HP
        /// table. Unknown panels and exceptions get the brand default from that same brand table,
        /// not from the Opus table.
        /// </summary>
        public GenericResult GetHomeScreenIconByTypeAsByteArray(KeyValuePair[] uiAttributes, out byte[] imageAsByteArray)
        {
            GenericResult result = new GenericResult();
            imageAsByteArray = null;

            //Set some defaults for opus
            String themeId = "opus"; //default UiAttribute for Opus
            String controlPanelId = "photonr"; //default UiAttribute for Opus
            String brandString = "evritro";
            // Windjammer is used when userinterfaceid is absent.
            UiPresentation uiPresentation = UiPresentation.Windjammer;
            if (Brand == Enums.Brand.HewlettPackard)
            {
                brandString = "hp";
            }
            try
            {
                //Loop through the attributes to get the themeId, controlPanelId and userInterfaceId
                foreach (var uiAttribute in uiAttributes)
                {
                    if (uiAttribute.key.ToLower().Equals("themeid"))
                        themeId = uiAttribute.valueString;
                    else if (uiAttribute.key.ToLower().Equals("controlpanelid"))
                        controlPanelId = uiAttribute.valueString;
                    else if (uiAttribute.key.ToLower().Equals("userinterfaceid"))
                        uiPresentation = uiAttribute.valueString.Equals("Omni") ? UiPresentation.Omni : UiPresentation.Windjammer;
                }
                IIconAttributes iconAttributes = IconAttributeProvider.GetIconAttributes(themeId, controlPanelId);



                if (iconAttributes != null)
                {
                    // For example, theme "windjammer" with panel "stp" gives Windjammer size
                    // 46x46, so an Evritro provider builds "evritro_46x46". This key is read only
                    // on the Omni path.
                    string iconString = $"{brandString}_{iconAttributes.Height}x{iconAttributes.Width}";

                    //If the UI Presentation is WJ, return the Windjammer base64 encoded icon
                    if (uiPresentation == UiPresentation.Windjammer)
                    {
                        if (Brand == Enums.Brand.Evritro)
                        {
                            imageAsByteArray = Convert.FromBase64String(SecureReleaseIcon.WjAll);
                        }
                        else if(Brand == Enums.Brand.HewlettPackard)
                        {
                            imageAsByteArray = Convert.FromBase64String(HpSecurePrintIcon.WjAll);
                        }
                        // Windjammer presentation ignores theme and panel, and reports success
                        // even when an unhandled brand left the image null.
                        result.Success = true;
                    }
                    else if (uiPresentation == UiPresentation.Omni)
                    {
                        if (Brand == Enums.Brand.Evritro)
                        {
                            // On Omni, a brand other than these two leaves Success at its default
                            // of false and the image null.
                            result.Success = Base64EncodedIcons.EvritroBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray);
                        }
                        else if (Brand == Enums.Brand.HewlettPackard)
                        {
                            result.Success = Base64EncodedIcons.HPBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray);
                        }

                    }
                }
                else
                {
                    // Reached when the control panel is not in the theme's table. The default
                    // comes from the brand's own table, matched by brandString.
                    string iconString = brandString + "_default";
                    if (brandString.ToLower() == "hp")
                    {
                        result.Success = Base64EncodedIcons.HPBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray);
                    }
                    else
                    {
                        result.Success = Base64EncodedIcons.EvritroBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions come from a null attribute array, a null key or a null value string.
                // Recovery is the same brand-default lookup as the unknown-panel branch, and
                // Success reflects whether that default was found.
                Error("ThemeId is Unknown in Base64EncodedImageProvider.GetHomeScreenIconByTypeAsByteArray that why you will get default icon on screen");
                Error(ex.Message);

                string iconString = brandString + "_default";
                if (brandString.ToLower() == "hp")
                {
                    result.Success = Base64EncodedIcons.HPBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray);
                }
                else
                {
                    result.Success = Base64EncodedIcons.EvritroBase64EncodedIcons.TryGetValue(iconString, out imageAsByteArray);
                }

            }


            return result;
        }

        /// <summary>
        /// Loads an image file and returns its bytes re-encoded as GIF. A null or empty path fails
        /// without throwing, and any load or encode error is caught and logged.
        /// </summary>
        public GenericResult GetImageAsByteArray(String filePath, out byte[] imageAsByteArray)
        {
            GenericResult result = new GenericResult();
            imageAsByteArray = null;
            try
            {
                //Just return the default icon as bytearray if filepath is empty
                if (string.IsNullOrEmpty(filePath))
                {
                    // Error comes straight from the resource, with no exception attached and the
                    // image left null.
                    result.Success = false;
                    result.Error = App_GlobalResources.GlobalResource.IMAGE_PATH_NOT_PROVIDED;
                    return result;
                }

                //Get the image from the file path and convert it to a byte array
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(filePath))
                using (MemoryStream ms = new MemoryStream())
                {
                    // The output is GIF whatever the source format was, so a PNG or JPEG file
                    // comes back as GIF bytes.
                    img.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                    byte[] imageData = new byte[ms.Length];
                    // Save leaves the stream position at the end. Without this reset, Read would
                    // copy nothing and the array would stay all zeros.
                    ms.Position = 0;
                    ms.Read(imageData, 0, (Int32)ms.Length);

                    //Assign the byte array icon image to the out parameter for returning the result
                    imageAsByteArray = imageData;
                }

                result.Success = true;
            }
            catch (Exception ex)
            {
                Error("Exception caught in Base64EncodedImageProvider.GetImageAsByteArray(string filePath, out byte[] imageAsByteArray)");
                Error(ex.Message);
                Error(ex.StackTrace);
                // The path is appended so the log and caller can tell which file failed.
                result.Error = App_GlobalResources.GlobalResource.ERROR_GETTING_BYTE_ARRAY + " - File: " + filePath;
                result.Exception = ex;
                result.Success = false;
            }

            return result;
        }
        #endregion

        #region Private Utility Methods

        /// <summary>
        /// Converts a hex string two characters at a time, so "0AFF" gives {0x0A, 0xFF}. A string
        /// of odd length makes the last Substring call throw ArgumentOutOfRangeException, and a
        /// non-hex character throws FormatException.
        /// </summary>
        private byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        #endregion

        #region Utility

        private void Debug(string msg)
        {
            if (Logger != null)
            {
                Logger.Debug(msg);
            }
        }

        private void Warn(string msg)
        {
            if (Logger != null)
            {
                Logger.Warn(msg);
            }
        }

        /// <summary>
        /// Every failure path in this class logs through here.
        /// </summary>
        private void Error(string msg)
        {
            if (Logger != null)
            {
                Logger.Error(msg);
            }
        }
        #endregion
    }
}
