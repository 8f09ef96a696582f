using System;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    /// <summary>
    /// Converts generic scan defaults into the value names used for Xerox and serialises each one
    /// as a single-item list.
    /// </summary>
    public class XeroxVendorSpecificDefaultScanOptionHandler : IVendorSpecificDefaultScanOptionHandler
    {
        /// <summary>
        /// Determines whether the specific handler supports the requested vendor.
        /// </summary>
        /// <param name="vendorName">Name of the vendor.</param>
        public bool SupportsVendor(string vendorName)
        {
            return String.Equals(vendorName, Vendor.Xerox.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets the vendor specific default scan option.
        /// </summary>
        /// <param name="defaultScanAttributes">Default Scan Attributes.</param>
        /// <returns>Vendor Specific Default Scan Option.</returns>
        public string GetVendorSpecificDefaultScanOption(DefaultScanAttributes defaultScanAttributes)
        {
            //To modify scan default options as per Xerox(Vendor) needs.
            XeroxDefaultScanOptionsConversion(defaultScanAttributes);

            // The passed DefaultScanAttributes has already been overwritten in place, so the
            // caller's object holds the Xerox values afterwards. The JSON keys match the Solvimex
            // handler and the fallback path.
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
        /// To modify scan default options as per Xerox(Vendor) needs.
        /// </summary>
        /// <param name="defaultScanAttributes">Default Scan Attributes.</param>
        private void XeroxDefaultScanOptionsConversion(DefaultScanAttributes defaultScanAttributes)
        {
            // Every mapper falls back to a default for unknown or null input, so each list always
            // holds exactly one value.
            defaultScanAttributes.FileType = MapFileType(defaultScanAttributes.FileType);
            defaultScanAttributes.ColorMode = MapColorMode(defaultScanAttributes.ColorMode);
            defaultScanAttributes.PaperSize = MapPaperSize(defaultScanAttributes.PaperSize);
            defaultScanAttributes.ScanSides = MapScanSides(defaultScanAttributes.ScanSides);
            defaultScanAttributes.Quality = MapScanQuality(defaultScanAttributes.Quality);
            defaultScanAttributes.Orientation = MapMediaOrientation(defaultScanAttributes.Orientation);
        }

        /// <summary>
        /// To map file type as per Xerox(Vendor) needs.
        /// </summary>
        /// <param name="fileType">File Type</param>
        private string MapFileType(string fileType)
        {
            // Matching is case-sensitive; any value not listed, such as "pdf", becomes "Pdf".
            switch (fileType)
            {
                case "PDF":
                    return "Pdf";
                case "JPEG":
                    return "JfifJpeg";
                case "TIFF":
                    return "Tiffv6";
                case "PDF/A":
                    return "PdfA1b";
                default:
                    return "Pdf";
            }
        }

        /// <summary>
        /// To map paper size as per Xerox(Vendor) needs.
        /// </summary>
        /// <param name="paperSize">Paper Size</param>
        private string MapPaperSize(string paperSize)
        {
            // There are no rotated cases here, so "A4R" and "LetterR" fall to the Letter default
            // "NA_8.5x11SEF".
            switch (paperSize)
            {
                case "A4":
                    return "ISO_A4SEF";
                case "A3":
                    return "ISO_A3SEF";
                case "Letter":
                    return "NA_8.5x11SEF";
                case "Ledger":
                    return "NA_11x17SEF";
                case "Legal":
                    return "NA_8.5x14SEF";
                default:
                    return "NA_8.5x11SEF";
            }
        }

        /// <summary>
        /// To map quality as per Xerox(Vendor) needs.
        /// </summary>
        /// <param name="quality">Scan Options Quality.</param>
        private string MapScanQuality(string quality)
        {
            // An unknown quality gets the Low value "200x200". The Solvimex handler uses its
            // Medium value instead.
            switch (quality)
            {
                case "Low":
                    return "200x200";
                case "Medium":
                    return "300X300";
                case "High":
                    return "600x600";
                default:
                    return "200x200";
            }
        }

        /// <summary>
        /// To map scan sides as per Xerox(Vendor) needs.
        /// </summary>
        /// <param name="scanSides">Scan Sides</param>
        private string MapScanSides(string scanSides)
        {
            // Anything other than "DoubleSided", null included, maps to "OneSided".
            switch (scanSides)
            {
                case "SingleSided":
                    return "OneSided";
                case "DoubleSided":
                    return "TwoSided";
                default:
                    return "OneSided";
            }
        }

        /// <summary>
        /// To map media orientation as per Xerox(Vendor) needs.
        /// </summary>
        /// <param name="orientation">Print Orientation.</param>
        private string MapMediaOrientation(string orientation)
        {
            switch (orientation)
            {
                case "Landscape":
                    return "Landscape";
                case "Portrait":
                    return "Portrait";
                default:
                    return "Portrait";
            }
        }

        /// <summary>
        /// To map color mode modes as per Xerox(Vendor) needs.
        /// </summary>
        /// <param name="colorMode">Color Mode.</param>
        private string MapColorMode(string colorMode)
        {
            // "Mono" maps to "MonochromeGrayscale"; unknown modes default to "FullColor".
            switch (colorMode)
            {
                case "Color":
                    return "FullColor";
                case "Mono":
                    return "MonochromeGrayscale";
                case "Grayscale":
                    return "Grayscale";
                default:
                    return "FullColor";
            }
        }
    }
}
