/*
 * Turns generic default scan attributes into HP-style values and serializes them as compact JSON,
 * each value wrapped in a one-element array. The conversion overwrites fields of the caller's
 * DefaultScanAttributes before serializing, so a second call on the same object converts already
 * converted values, e.g. Duplex would then become Simplex. Paper size and orientation pass through
 * unchanged.
 */
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;
using System;
using System.Globalization;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class HpVendorSpecificDefaultScanOptionHandler: IVendorSpecificDefaultScanOptionHandler
    {
        public bool SupportsVendor(string vendorName)
        {
            // Matches the vendor name against Vendor.HP's name ignoring case; a null name gives
            // false.
            return string.Equals(vendorName, Vendor.HP.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public string GetVendorSpecificDefaultScanOption(DefaultScanAttributes defaultScanAttributes)
        {
            HpDefaultScanOptionsConversion(defaultScanAttributes);
             var hpDefaultScanOptions = new
            {
                fileType = new string[] { defaultScanAttributes.FileType },
                mediaType = new string[] { defaultScanAttributes.ColorMode },
                paperSize = new string[] { defaultScanAttributes.PaperSize },
                sides = new string[] { defaultScanAttributes.ScanSides },
                quality = new string[] { defaultScanAttributes.Quality },
                orientation = new string[] { defaultScanAttributes.Orientation }
            };

            return JsonConvert.SerializeObject(hpDefaultScanOptions, Formatting.None);
        }

        private void HpDefaultScanOptionsConversion(DefaultScanAttributes defaultScanAttributes)
        {
            defaultScanAttributes.FileType = ConvertToPascalCase(defaultScanAttributes.FileType);
            // Only the exact value DoubleSided becomes Duplex; anything else, including null,
            // becomes Simplex.
            defaultScanAttributes.ScanSides = defaultScanAttributes.ScanSides == "DoubleSided" ? "Duplex" : "Simplex";
            defaultScanAttributes.Quality = MapQualityToResolution(defaultScanAttributes.Quality);
            // Colour values other than Grayscale and Mono, such as Color, are left as they are.
            if (defaultScanAttributes.ColorMode == "Grayscale")
            {
                defaultScanAttributes.ColorMode = "Gray";
            }
            else if (defaultScanAttributes.ColorMode == "Mono")
            {
                defaultScanAttributes.ColorMode = "Black";
            }
        }
        
        private string ConvertToPascalCase(string fileType)
        {
            if (fileType == "PDF/A")
            {
                return "PdfA";
            }
            // Lower-cases and then title-cases with the current culture, e.g. JPEG gives Jpeg and
            // PDF gives Pdf; a null file type throws at ToLower.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(fileType.ToLower());
        }
        
        private string MapQualityToResolution(string quality)
        {
            switch (quality)
            {
                case "Low":
                    return "Res200x200";
                case "Medium":
                    return "Res300x300";
                case "High":
                    return "Res600x600";
                // Unknown or null quality falls back to the medium resolution.
                default:
                    return "Res300x300";
            }
        }
    }
}
