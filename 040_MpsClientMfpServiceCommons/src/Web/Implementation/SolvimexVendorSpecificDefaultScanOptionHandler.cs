using System;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    /// <summary>
    /// Converts generic scan defaults into the value names used for Solvimex and serialises each
    /// one as a single-item list.
    /// </summary>
    public class SolvimexVendorSpecificDefaultScanOptionHandler : IVendorSpecificDefaultScanOptionHandler
    {
        /// <summary>
        /// Determines whether the specific handler supports the requested vendor.
        /// </summary>
        /// <param name="vendorName">Name of the vendor.</param>
        public bool SupportsVendor(string vendorName)
        {
            return String.Equals(vendorName, Vendor.Solvimex.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets the vendor specific default scan option.
        /// </summary>
        /// <param name="defaultScanAttributes">Default Scan Attributes.</param>
        /// <returns>Vendor Specific Default Scan Option.</returns>
        public string GetVendorSpecificDefaultScanOption(DefaultScanAttributes defaultScanAttributes)
        {
            //To modify scan default options as per Solvimex(Vendor) needs.
            SolvimexDefaultScanOptionsConversion(defaultScanAttributes);

            // The passed DefaultScanAttributes has already been overwritten in place, so the
            // caller's object holds the Solvimex values afterwards. Property names, including the
            // capitalised SidesList, become the JSON keys exactly as written.
            return JsonConvert.SerializeObject(
             new
             {
                 colorSpaceList = new string[] { defaultScanAttributes.ColorMode },
                 fileTypeList = new string[] { defaultScanAttributes.FileType },
                 mediaSizeList = new string[] { defaultScanAttributes.PaperSize },
                 SidesList = new string[] { defaultScanAttributes.ScanSides },
                 qualityList = new string[] { defaultScanAttributes.Quality },
                 orientationList = new string[] { defaultScanAttributes.Orientation }
             }, Formatting.None);
        }

        /// <summary>
        /// To modify scan default options as per Solvimex(Vendor) needs.
        /// </summary>
        /// <param name="defaultScanAttributes">Default Scan Attributes.</param>
        private void SolvimexDefaultScanOptionsConversion(DefaultScanAttributes defaultScanAttributes)
        {
            // Every mapper falls back to a default for unknown or null input, so each list always
            // holds exactly one value.
            defaultScanAttributes.FileType = MapFileType(defaultScanAttributes.FileType);
            defaultScanAttributes.ColorMode = MapColorMode(defaultScanAttributes.ColorMode);
            defaultScanAttributes.PaperSize = MapPaperSize(defaultScanAttributes.PaperSize);
            defaultScanAttributes.ScanSides = MapScanSides(defaultScanAttributes.ScanSides);
            defaultScanAttributes.Quality = MapQuality(defaultScanAttributes.Quality);
            defaultScanAttributes.Orientation = MapMediaOrientation(defaultScanAttributes.Orientation);
        }

        /// <summary>
        /// To map file type as per Solvimex(Vendor) needs.
        /// </summary>
        /// <param name="fileType">File Type</param>
        private string MapFileType(string fileType)
        {
            // Matching is case-sensitive: "pdf" or "Pdf" is not matched and falls to the default
            // "pdf".
            switch (fileType)
            {
                case "PDF":
                    return "pdf";
                case "JPEG":
                    return "jfif";
                case "TIFF":
                    return "tiff-single-g4";
                case "PDF/A":
                    return "pdf-a";
                default:
                    return "pdf";
            }
        }

        /// <summary>
        /// To map paper size as per Solvimex(Vendor) needs.
        /// </summary>
        /// <param name="paperSize">Paper Size</param>
        private string MapPaperSize(string paperSize)
        {
            // Unlisted sizes, null included, become "LT"; for example "A5" maps to "LT", the same
            // as "Letter".
            switch (paperSize)
            {
                case "A4":
                    return "A4";
                case "A3":
                    return "A3";
                case "Letter":
                    return "LT";
                case "Ledger":
                    return "LD";
                case "Legal":
                    return "LG";
                case "A4R":
                    return "A4R";
                case "LetterR":
                    return "LTR";
                default:
                    return "LT";
            }
        }

        /// <summary>
        /// To map color mode as per Solvimex(Vendor) needs.
        /// </summary>
        /// <param name="colorMode">Color Mode</param>
        private string MapColorMode(string colorMode)
        {
            // Unknown modes default to "RGB24", the same value as "Color".
            switch (colorMode)
            {
                case "Color":
                    return "RGB24";
                case "Mono":
                    return "BlackAndWhite1";
                case "Grayscale":
                    return "Grayscale8";
                default:
                    return "RGB24";
            }
        }

        /// <summary>
        /// To map quality as per Solvimex(Vendor) needs.
        /// </summary>
        /// <param name="quality">Scan Quality</param>
        private string MapQuality(string quality)
        {
            // Quality becomes a resolution string; an unknown value gets the Medium value "300".
            switch (quality)
            {
                case "Low":
                    return "200";
                case "Medium":
                    return "300";
                case "High":
                    return "600";
                default:
                    return "300";
            }
        }

        /// <summary>
        /// To map scan sides as per Solvimex(Vendor) needs.
        /// </summary>
        /// <param name="scanSides">Scan Sides</param>
        private string MapScanSides(string scanSides)
        {
            // Anything other than "DoubleSided", null included, maps to "Simplex".
            switch (scanSides)
            {
                case "SingleSided":
                    return "Simplex";
                case "DoubleSided":
                    return "Duplex";
                default:
                    return "Simplex";
            }
        }

        /// <summary>
        /// To map media orientation as per Solvimex(Vendor) needs.
        /// </summary>
        /// <param name="orientation">Print Orientation.</param>
        private string MapMediaOrientation(string orientation)
        {
            // Only "Landscape" yields "landscape"; every other value, null included, gives
            // "portrait".
            switch (orientation)
            {
                case "Landscape":
                    return "landscape";
                case "Portrait":
                    return "portrait";
                default:
                    return "portrait";
            }
        }
    }
}
